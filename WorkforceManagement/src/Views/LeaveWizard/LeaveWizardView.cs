/*
 * A one-page modal dialog that collects a leave type and either a whole day or a from and to time
 * for an employee and a set of dates. Display writes the employee and date labels on every call
 * but fills the type list only the first time, so later calls keep the first list and its last
 * selection. The caller reads DayType, IsFullDay, StartTime and EndTime after Display returns
 * true. Times are returned as hhmm integers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.LeaveWizard
{
    /// <summary>
    /// The leave wizard in one page: the employee and dates, the leave type, whole day or from
    /// and to times (hh:mm), OK and Cancel (plain form: the program's own wizard is not in the
    /// repository).
    /// </summary>
    public class LeaveWizardView : Form, ILeaveWizardView
    {
        private readonly Label lblEmployee = new Label { AutoSize = true }, lblDates = new Label { AutoSize = true };
        private readonly ComboBox cbxDayType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200, DisplayMember = "Description" };
        private readonly CheckBox chkFullDay = new CheckBox { Text = "Whole day", Checked = true, AutoSize = true };
        /// <summary>
        /// Both time boxes start disabled to match chkFullDay, which starts checked.
        /// </summary>
        private readonly TextBox txtStart = new TextBox { Width = 60, Enabled = false }, txtEnd = new TextBox { Width = 60, Enabled = false };

        public LeaveWizardView()
        {
            Font = FontHelper.Default;
            Text = "Add Leave";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 420;
            Height = 260;
            FlowLayoutPanel page = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(8) };
            FlowLayoutPanel times = new FlowLayoutPanel { AutoSize = true };
            times.Controls.AddRange(new Control[] { new Label { Text = "From", AutoSize = true }, txtStart, new Label { Text = "To", AutoSize = true }, txtEnd });
            page.Controls.AddRange(new Control[] { lblEmployee, lblDates, new Label { Text = "Leave type", AutoSize = true }, cbxDayType, chkFullDay, times });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // The DialogResult on each button closes the modal dialog with that result, so neither
            // button needs a Click handler.
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(page);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // The time boxes can be edited only while the leave is not a whole day.
            chkFullDay.CheckedChanged += (s, e) => txtStart.Enabled = txtEnd.Enabled = !chkFullDay.Checked;
        }

        public bool Display(Employee employee, IEnumerable<DateTime> dates, IEnumerable<DayType> dayTypes, Leave leave)
        {
            lblEmployee.Text = "Employee: " + employee;
            // Dates appear in the current culture's short date format, separated by commas.
            lblDates.Text = "Dates: " + string.Join(", ", dates.Select(o => o.ToShortDateString()));
            // An empty list means the first call, so the items and the initial selection are set
            // only once.
            if (cbxDayType.Items.Count == 0)
            {
                cbxDayType.Items.AddRange(dayTypes.Cast<object>().ToArray());
                // Matches by Id rather than by reference, so the leave's own DayType instance need
                // not be one of the listed objects. With no current type or no match, the first
                // item is selected. With no items, nothing is selected and DayType returns null.
                DayType current = leave.DayType == null ? null : dayTypes.FirstOrDefault(o => o.Id == leave.DayType.Id);
                if (current != null) cbxDayType.SelectedItem = current;
                else if (cbxDayType.Items.Count > 0) cbxDayType.SelectedIndex = 0;
            }
            return ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// The "as" cast yields null when nothing is selected.
        /// </summary>
        public DayType DayType { get { return cbxDayType.SelectedItem as DayType; } }
        public bool IsFullDay { get { return chkFullDay.Checked; } }
        /// <summary>
        /// Parsed whatever IsFullDay says, so a whole-day caller gets the value of the disabled
        /// box, usually 0.
        /// </summary>
        public int StartTime { get { return Time(txtStart.Text); } }
        public int EndTime { get { return Time(txtEnd.Text); } }

        /// <summary>
        /// hh:mm as hhmm; 0 when not a time.
        /// </summary>
        private static int Time(string text)
        {
            TimeSpan time;
            // For example "08:30" gives 8 * 100 + 30 = 830. Unparsable text gives 0, the same as
            // "00:00". A bare "9" parses as nine days and gives 0. Any days part is dropped.
            return TimeSpan.TryParse(text, out time) ? time.Hours * 100 + time.Minutes : 0;
        }
    }
}
