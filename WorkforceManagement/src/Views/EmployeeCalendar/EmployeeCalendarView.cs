/*
 * Dialog that lists an employee's calendar days with their leave, hours, status and comment, and
 * lets the user add leave on a date or remove the chosen day. The view holds no data of its own:
 * rows come from the presenter's Days, and Add and Remove call the presenter and then rebuild the
 * grid from Days again. AttachPresenter must come before Display, which reads the presenter's From
 * date and blocks until the window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.EmployeeCalendar
{
    /// <summary>
    /// An employee's calendar days in a list, with a date, leave type, times and comment to add
    /// leave on a day, and Remove (plain form: the program's own design of this screen is not in
    /// the repository). Times are hh:mm; none for a whole day.
    /// </summary>
    public class EmployeeCalendarView : Form, IEmployeeCalendarView
    {
        private EmployeeCalendarPresenter m_presenter;
        private readonly DataGridView grid = new DataGridView();
        private readonly DateTimePicker dtpDate = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly ComboBox cbxDayType = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, DisplayMember = "Description" };
        private readonly TextBox txtStart = new TextBox { Width = 50 }, txtEnd = new TextBox { Width = 50 }, txtComment = new TextBox { Width = 160 };
        private readonly Button btnAdd = new Button { Text = "&Add" }, btnRemove = new Button { Text = "&Remove" }, btnClose = new Button { Text = "&Close" };

        public EmployeeCalendarView()
        {
            Font = FontHelper.Default;
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 900;
            Height = 500;
            FlowLayoutPanel add = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36 };
            add.Controls.AddRange(new Control[] { dtpDate, cbxDayType, new Label { Text = "From", AutoSize = true }, txtStart, new Label { Text = "To", AutoSize = true }, txtEnd, txtComment, btnAdd, btnRemove, btnClose });
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.ColumnCount = 7;
            string[] headers = { "Date", "Leave", "From", "To", "Hours", "Status", "Comment" };
            for (int i = 0; i < headers.Length; i++) grid.Columns[i].HeaderText = headers[i];
            Controls.Add(grid);
            Controls.Add(add);
            btnAdd.Click += btnAdd_Click;
            btnRemove.Click += btnRemove_Click;
            btnClose.Click += (s, e) => Close();
        }

        public bool IsEditEnabled
        {
            get { return btnAdd.Enabled; }
            // The getter reads only btnAdd; the setter keeps Add and Remove enabled or disabled
            // together.
            set { btnAdd.Enabled = value; btnRemove.Enabled = value; }
        }

        public void AttachPresenter(EmployeeCalendarPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display(Employee employee, IEnumerable<DayType> dayTypes)
        {
            Text = "Calendar of " + employee;
            cbxDayType.Items.AddRange(dayTypes.Cast<object>().ToArray());
            if (cbxDayType.Items.Count > 0) cbxDayType.SelectedIndex = 0;
            // The date picker opens one week after the presenter's From date, e.g. From on the 1st
            // gives the 8th.
            dtpDate.Value = m_presenter.From.AddDays(7);
            LoadDays();
            ShowDialog();
        }

        private void LoadDays()
        {
            // Cleared first so each reload after Add or Remove replaces the rows rather than
            // appending.
            grid.Rows.Clear();
            foreach (CalendarEmployee day in m_presenter.Days)
            {
                Leave leave = day.NotAvailable;
                // Days without leave show empty leave and time cells; full-day leave shows the
                // leave type but no times, which are otherwise built from the day's date and the
                // leave's start and end through DateUtilities.EncodeTime.
                int row = grid.Rows.Add(day.CalendarDate.ToShortDateString(), leave == null ? string.Empty : leave.DayType.Description,
                    leave == null || leave.IsFullDay ? string.Empty : DateUtilities.EncodeTime(day.CalendarDate, leave.StartTime).ToShortTimeString(),
                    leave == null || leave.IsFullDay ? string.Empty : DateUtilities.EncodeTime(day.CalendarDate, leave.EndTime).ToShortTimeString(),
                    day.LeaveHours.ToString("f"), day.Status, day.UserComments);
                // The row keeps its day object so Remove can pass that same object back to the
                // presenter.
                grid.Rows[row].Tag = day;
            }
        }

        /// <summary>
        /// Turns hh:mm text into hours times 100 plus minutes, e.g. "09:30" gives 930 and "17:15"
        /// gives 1715; blank text counts as valid and gives 0, and unparseable text returns false.
        /// </summary>
        private static bool TryTime(string text, out int minutes)
        {
            TimeSpan time;
            minutes = 0;
            if (text.Trim().Length == 0) return true;
            if (!TimeSpan.TryParse(text, out time)) return false;
            minutes = time.Hours * 100 + time.Minutes;
            return true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            int start, end;
            // Both times 0 means a whole day; otherwise the end must be later, so 09:00 to 08:30
            // (900, 830) is refused, as is 09:00 with no end (900, 0), while no start with 12:00
            // (0, 1200) passes.
            if (cbxDayType.SelectedItem == null || !TryTime(txtStart.Text, out start) || !TryTime(txtEnd.Text, out end) || ((start != 0 || end != 0) && end <= start))
            {
                MessageBox.Show("Choose a leave type; times are hh:mm, the end after the start, or none for the whole day.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_presenter.AddLeave(dtpDate.Value, (DayType)cbxDayType.SelectedItem, start, end, txtComment.Text);
            LoadDays();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is current, e.g. an empty grid.
            if (grid.CurrentRow == null) return;
            m_presenter.RemoveDay((CalendarEmployee)grid.CurrentRow.Tag);
            LoadDays();
        }
    }
}
