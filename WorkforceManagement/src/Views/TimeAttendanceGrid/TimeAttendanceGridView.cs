/*
 * Shows a roster's shifts in a grid and lets the user type each shift's actual start and finish.
 * Display needs an attached presenter: it takes the title from the presenter's roster, lists the
 * presenter's shifts, keeps each shift in its row's Tag and then shows the dialog. When an edit
 * ends, both actual-time cells of that row are parsed and handed to SetActualTimes. The row's
 * error text then reports either a time that would not parse or a pair the presenter rejected.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.TimeAttendanceGrid
{
    /// <summary>
    /// The roster editor's T&amp;A grid: a row a shift with its scheduled start and finish and its
    /// actual start and finish, the actual ones typed as HH:mm (both empty clears them) (plain
    /// form: the program's own design of this screen is not in the repository).
    /// </summary>
    public class TimeAttendanceGridView : Form, ITimeAttendanceGridView
    {
        /// <summary>
        /// These are grid column indexes. Columns 0 to 3 (employee, date, scheduled start and
        /// scheduled finish) are made read-only, so only these two columns can be edited.
        /// </summary>
        private const int ActualStartColumn = 4, ActualFinishColumn = 5;
        private TimeAttendanceGridPresenter m_presenter;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
        private readonly Button btnClose = new Button { Text = "&Close" };

        public TimeAttendanceGridView()
        {
            Font = FontHelper.Default;
            Text = "Time and Attendance";
            Width = 760;
            Height = 480;
            StartPosition = FormStartPosition.CenterParent;
            grid.ColumnCount = 6;
            string[] headers = { "Employee", "Date", "Scheduled Start", "Scheduled Finish", "Actual Start", "Actual Finish" };
            for (int i = 0; i < headers.Length; i++)
            {
                grid.Columns[i].HeaderText = headers[i];
                grid.Columns[i].ReadOnly = i < ActualStartColumn;
            }
            grid.Columns[0].Width = 180;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnClose);
            Controls.Add(grid);
            Controls.Add(buttons);
            grid.CellEndEdit += grid_CellEndEdit;
            btnClose.Click += (s, e) => Close();
        }

        public void AttachPresenter(TimeAttendanceGridPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void DetachPresenter()
        {
            m_presenter = null;
        }

        public void Display()
        {
            Text = "Time and Attendance: " + m_presenter.Roster.Description;
            grid.Rows.Clear();
            foreach (PayrollDetail shift in m_presenter.Shifts)
            {
                // Every cell holds text. Time turns a null or invalid span into a blank, so a
                // shift with no actual times shows empty actual cells.
                int row = grid.Rows.Add(TimeAttendanceGridPresenter.EmployeeName(shift), shift.RosterDetailDate.ToShortDateString(),
                    Time(shift.Scheduled.Clock), Time(shift.Scheduled.Clock, true), Time(shift.Actual.Clock), Time(shift.Actual.Clock, true));
                grid.Rows[row].Tag = shift;
            }
            ShowDialog();
        }

        private static string Time(RosterTimeSpan span, bool end = false)
        {
            if (span == null || !span.IsValid) return string.Empty;
            // The end flag picks the span's End instead of its Start, so one span fills both its
            // start column and its finish column.
            return (end ? span.End : span.Start).ToString("HH:mm");
        }

        private static bool TryTime(object value, out TimeSpan? time)
        {
            // Convert.ToString turns a null cell into an empty string, so a cell the user cleared
            // counts as no time.
            string text = Convert.ToString(value).Trim();
            DateTime parsed;
            time = null;
            // An empty entry is valid and means no time, which leaves time null.
            if (text.Length == 0) return true;
            // Accepts 24-hour times with or without the colon. For example, 09:30 and 9:30 both
            // give 09:30, and so does 0930 through the HHmm format. An entry such as 9.30 fails.
            if (!DateTime.TryParseExact(text, new[] { "HH:mm", "H:mm", "HHmm", "Hmm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsed)) return false;
            time = parsed.TimeOfDay;
            return true;
        }

        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = grid.Rows[e.RowIndex];
            PayrollDetail shift = (PayrollDetail)row.Tag;
            TimeSpan? start, finish;
            // Both cells are read on every edit, so changing one of them re-checks the pair. A
            // parse failure returns before the presenter is called.
            if (!TryTime(row.Cells[ActualStartColumn].Value, out start) || !TryTime(row.Cells[ActualFinishColumn].Value, out finish))
            {
                row.ErrorText = "Type a time as HH:mm.";
                return;
            }
            // A false result from the presenter shows the second message. A true result clears any
            // error left earlier on the row.
            row.ErrorText = m_presenter.SetActualTimes(shift, start, finish) ? string.Empty : "Type both the actual start and finish.";
        }
    }
}
