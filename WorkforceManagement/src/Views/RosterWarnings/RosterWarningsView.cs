/*
 * Shows payroll warnings in a modal list, one row per warning with the employee's name, the
 * shift's text and the message. BeginUpdate and EndUpdate pass straight to the list, so a batch of
 * AddWarning calls between them redraws the list only once. Clear empties the rows so the form can
 * be filled again. Display returns true when the dialog closes with OK. If nothing was added,
 * Display first puts in a single placeholder row.
 */
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.RosterWarnings
{
    /// <summary>
    /// The roster's warnings in a list, a row a warning with its shift (plain form: the program's
    /// own design of this screen is not in the repository).
    /// </summary>
    public class RosterWarningsView : Form, IRosterWarningsView
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        /// <summary>
        /// Its DialogResult of OK makes a click close the dialog with OK, which Display reports as
        /// true. It is both the Accept and the Cancel button, so Enter and Esc also close with OK.
        /// </summary>
        private readonly Button btnClose = new Button { Text = "&Close", DialogResult = DialogResult.OK };

        public RosterWarningsView()
        {
            Font = FontHelper.Default;
            Text = "Roster Warnings";
            Width = 700;
            Height = 400;
            StartPosition = FormStartPosition.CenterParent;
            list.Columns.Add("Employee", 150);
            list.Columns.Add("Shift", 200);
            list.Columns.Add("Warning", 320);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.Add(btnClose);
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = btnClose;
            CancelButton = btnClose;
        }

        public void AddWarning(PayrollWarning warning)
        {
            PayrollDetail shift = warning.PayrollDetail;
            // The employee is reached through the shift's PayrollDate. A warning with no shift, or
            // a shift with no PayrollDate, leaves the Employee cell empty rather than failing.
            Employee employee = shift == null || shift.PayrollDate == null ? null : shift.PayrollDate.PayrollEmployee.Employee;
            ListViewItem item = list.Items.Add(employee == null ? string.Empty : employee.FirstName + " " + employee.LastName);
            item.SubItems.Add(shift == null ? string.Empty : shift.ToString());
            item.SubItems.Add(warning.Message);
        }

        public void BeginUpdate()
        {
            list.BeginUpdate();
        }

        public void Clear()
        {
            list.Items.Clear();
        }

        public void EndUpdate()
        {
            list.EndUpdate();
        }

        public bool Display()
        {
            // The placeholder row puts its text in the third, Warning, column. It stays in the
            // list, so a later Display sees a count of 1 and adds no second placeholder.
            if (list.Items.Count == 0) list.Items.Add(string.Empty).SubItems.AddRange(new[] { string.Empty, "No warnings." });
            return ShowDialog() == DialogResult.OK;
        }
    }
}
