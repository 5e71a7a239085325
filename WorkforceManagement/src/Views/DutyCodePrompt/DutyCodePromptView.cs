using System;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.DutyCodePrompt
{
    /// <summary>
    /// The roster editor's duty prompt for a shift: the duties of the shift's employee (their
    /// EmployeeClassificationDefault rows for scheduled duty codes, each with its employee type and
    /// classification). OK gives the chosen one as Selected; Clear removes the shift's duty
    /// (IsCleared). Plain form: the program's own design of this screen is not in the repository.
    /// </summary>
    public class DutyCodePromptView : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = false };
        private readonly Button btnOK = new Button { Text = "&OK" }, btnClear = new Button { Text = "C&lear" }, btnCancel = new Button { Text = "&Cancel", DialogResult = DialogResult.Cancel };

        public DutyCodePromptView(PayrollDetail detail)
        {
            Font = FontHelper.Default;
            Employee employee = detail.PayrollDate.PayrollEmployee.Employee;
            Text = "Select Duty for " + employee.FirstName + " " + employee.LastName;
            Width = 520;
            Height = 360;
            StartPosition = FormStartPosition.CenterParent;
            list.Columns.Add("Duty", 180);
            list.Columns.Add("Employee Type", 140);
            list.Columns.Add("Classification", 160);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            buttons.Controls.AddRange(new Control[] { btnCancel, btnClear, btnOK });
            Controls.Add(list);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            btnOK.Click += btnOK_Click;
            btnClear.Click += btnClear_Click;
            list.DoubleClick += btnOK_Click;

            Guid current = detail.DutyCode == null ? Guid.Empty : detail.DutyCode.Id;
            foreach (EmployeeClassificationDefault duty in IoC.Resolve<IEmployeeTypeManager>().RetrieveDutyDefaults(employee.Id))
            {
                ListViewItem item = list.Items.Add(duty.Reference.Description ?? string.Empty);
                item.SubItems.Add(duty.Classification.EmployeeType.Description ?? string.Empty);
                item.SubItems.Add(duty.Classification.WageClassification.Description ?? string.Empty);
                item.Tag = duty;
                item.Selected = duty.Reference.Id == current;
            }
        }

        /// <summary>True when Clear closed the prompt.</summary>
        public bool IsCleared { get; private set; }

        /// <summary>The chosen duty, or null.</summary>
        public EmployeeClassificationDefault Selected
        {
            get { return list.SelectedItems.Count == 0 ? null : (EmployeeClassificationDefault)list.SelectedItems[0].Tag; }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            IsCleared = true;
            DialogResult = DialogResult.OK;
        }
    }
}
