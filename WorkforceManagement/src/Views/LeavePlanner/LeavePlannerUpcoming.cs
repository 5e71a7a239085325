/*
 * Modal list of leave entries awaiting approval from which the user picks one to go to. The caller
 * fills it with SetItems, shows it, and on an OK result reads Selected; each row carries its entry
 * in Tag so Selected can return it.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.LeavePlanner
{
    /// <summary>
    /// The leave awaiting approval in a list; OK (or a double click) goes to the chosen entry
    /// (plain form: the program's own design of this screen is not in the repository).
    /// </summary>
    public class LeavePlannerUpcoming : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public LeavePlannerUpcoming()
        {
            Font = FontHelper.Default;
            Text = "Leave awaiting approval";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            Width = 700;
            Height = 400;
            grid.ColumnCount = 5;
            string[] headers = { "Employee", "Leave", "From", "To", "Comment" };
            for (int i = 0; i < headers.Length; i++) grid.Columns[i].HeaderText = headers[i];
            // A RowIndex of -1 is the header row, so only a double click on an entry closes the
            // window with OK.
            grid.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) DialogResult = DialogResult.OK; };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // RightToLeft flow puts Cancel at the right edge with Go to beside it; Enter presses
            // Go to and Escape presses Cancel.
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel }, btnOK = new Button { Text = "Go to", DialogResult = DialogResult.OK };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnOK });
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public void SetItems(IEnumerable<Workforce.LorlaTor.Core.EmployeeLeaveAuditLog> items)
        {
            // Cleared first so calling SetItems again replaces the list.
            grid.Rows.Clear();
            foreach (Workforce.LorlaTor.Core.EmployeeLeaveAuditLog item in items)
            {
                int row = grid.Rows.Add(item.Employee.ToString(), item.DayType.Description, item.FromDateTime.ToString("g"), item.ToDateTime.ToString("g"), item.Comment);
                grid.Rows[row].Tag = item;
            }
        }

        /// <summary>
        /// The chosen entry, or null.
        /// </summary>
        public Workforce.LorlaTor.Core.EmployeeLeaveAuditLog Selected
        {
            // With MultiSelect off only one row can be chosen; an empty grid has no current row
            // and gives null.
            get { return grid.CurrentRow == null ? null : grid.CurrentRow.Tag as Workforce.LorlaTor.Core.EmployeeLeaveAuditLog; }
        }
    }
}
