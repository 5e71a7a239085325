/*
 * Read-only dialog that lists one employee's leave audit entries, each with when it was requested,
 * the action, leave type, period, user and comment. Display loads the entries itself through the
 * ICalendarManager resolved from IoC and fills the grid, but leaves showing the window to the
 * caller.
 */
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.EmployeeLeaveAuditLog
{
    /// <summary>
    /// An employee's leave audit log in a list, latest first (plain form: the program's own design
    /// of this screen is not in the repository).
    /// </summary>
    public class EmployeeLeaveAuditLogView : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public EmployeeLeaveAuditLogView()
        {
            Font = FontHelper.Default;
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 850;
            Height = 450;
            grid.ColumnCount = 7;
            string[] headers = { "When", "Action", "Leave", "From", "To", "User", "Comment" };
            for (int i = 0; i < headers.Length; i++) grid.Columns[i].HeaderText = headers[i];
            Controls.Add(grid);
            // Close is also the CancelButton, so Escape closes the window with the OK result.
            Button btnClose = new Button { Text = "&Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(btnClose);
            CancelButton = btnClose;
        }

        public void Display(Employee employee)
        {
            Text = "Leave Audit Log - " + employee;
            // Cleared first so a second Display replaces the rows of the previous employee.
            grid.Rows.Clear();
            // The type is written in full because inside this namespace the simple name
            // EmployeeLeaveAuditLog would mean the namespace, not the type.
            foreach (Workforce.LorlaTor.Core.EmployeeLeaveAuditLog entry in IoC.Resolve<ICalendarManager>().RetrieveLeaveAudit(employee.Id))
            {
                grid.Rows.Add(entry.RequestedDateTime.ToString("g"), entry.AuditRequestType, entry.DayType.Description, entry.FromDateTime.ToString("g"),
                    entry.ToDateTime.ToString("g"), entry.User.UserName, entry.Comment);
            }
        }
    }
}
