/*
 * The base dialog for payroll exports. It lays out period ending, pay cycle, an include-sent check
 * box and an output file in a three-column table. The presenter fills the combo boxes through the
 * Clear and Add methods, and each change of selection or check state is passed straight back to
 * it. OK runs Export, which calls the presenter, then shows the returned messages or a success
 * box. The dialog closes with OK only when the export succeeded, so Display returns true only
 * then.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Views.PayrollMessageList;

namespace WorkforceManagement.Views.PayrollExport
{
    /// <summary>
    /// A plain payroll export screen (the ADP and MYOB PowerPay exports): period ending, pay cycle,
    /// "include periods already sent", the file, and OK, which exports and lists the messages.
    /// </summary>
    public class PayrollExportForm : Form
    {
        /// <summary>
        /// Column 0 holds the 110-pixel captions, column 1 the controls, which take the rest of the
        /// width, and column 2 is a 40-pixel slot for the file chooser button.
        /// </summary>
        protected readonly TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, Padding = new Padding(8) };
        private readonly ComboBox cmbPeriodEnding = new ComboBox { Name = "cmbPeriodEnding", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly ComboBox cmbPayCycle = new ComboBox { Name = "cmbPayCycle", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly CheckBox chkIncludeSent = new CheckBox { Name = "chkIncludeSent", Text = "Include periods already sent to payroll", AutoSize = true };
        private readonly TextBox txtFileName = new TextBox { Name = "txtFileName", Dock = DockStyle.Fill };
        private readonly SaveFileDialog saveFileDialog = new SaveFileDialog();
        private PayrollExportPresenter m_presenter;

        public PayrollExportForm(string title, string fileFilter)
        {
            Text = title;
            saveFileDialog.Filter = fileFilter;
            Size = new Size(460, 300);
            StartPosition = FormStartPosition.CenterParent;
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
            Button btnChooseFile = new Button { Text = "...", Width = 30 };
            Button btnOk = new Button { Name = "btnOk", Text = "OK" };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            AddRow("Period Ending:", cmbPeriodEnding);
            AddRow("Pay Cycle:", cmbPayCycle);
            AddRow(string.Empty, chkIncludeSent);
            AddRow("Export to File:", txtFileName);
            // RowCount - 1 is the row AddRow just made for the file name, so this line must follow
            // that call to put the "..." button beside the file name box.
            layout.Controls.Add(btnChooseFile, 2, layout.RowCount - 1);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(layout);
            Controls.Add(buttons);
            CancelButton = btnCancel;

            // The null check matters because SelectedIndexChanged also fires when the presenter
            // adds the first period through AddWeeklyStatus. A cleared list yields null through
            // the "as" cast.
            cmbPeriodEnding.SelectedIndexChanged += (s, e) => { if (m_presenter != null) m_presenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus); };
            // Skipped when the list has been cleared and nothing is selected.
            cmbPayCycle.SelectedIndexChanged += (s, e) => { if (m_presenter != null && cmbPayCycle.SelectedItem != null) m_presenter.SetPaycycle((PayrollCycle)cmbPayCycle.SelectedItem); };
            // There is no null check, so this event must not fire before a presenter is attached;
            // SetIsProcessedPayrollDisplayed can fire it.
            chkIncludeSent.CheckedChanged += (s, e) => m_presenter.IncludeSentPeriods(chkIncludeSent.Checked);
            btnChooseFile.Click += (s, e) =>
            {
                // The dialog opens on the current name, and the text box changes only when the
                // user confirms with OK.
                saveFileDialog.FileName = txtFileName.Text;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    txtFileName.Text = saveFileDialog.FileName;
            };
            // OK has no DialogResult, so the form stays open unless Export sets one.
            btnOk.Click += (s, e) => Export();
        }

        /// <summary>Adds a labelled control as a row of the form.</summary>
        protected void AddRow(string caption, Control control)
        {
            // Each call grows the table by one row and fills it. For example, the first call takes
            // RowCount from 0 to 1 and uses row 0.
            layout.RowCount++;
            layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left | AnchorStyles.Top }, 0, layout.RowCount - 1);
            layout.Controls.Add(control, 1, layout.RowCount - 1);
        }

        protected void Attach(PayrollExportPresenter presenter)
        {
            m_presenter = presenter;
        }

        public bool Display()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public bool DisplayPrompt(string question, string caption)
        {
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void DisplayWarning(string warning, string caption)
        {
            MessageBox.Show(warning, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void ClearPayPeriods()
        {
            cmbPeriodEnding.Items.Clear();
        }

        public void ClearPayCycles()
        {
            cmbPayCycle.Items.Clear();
        }

        public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            cmbPeriodEnding.Items.Add(weeklyStatus);
            // Only the first period added becomes selected, which fires SelectedIndexChanged and
            // passes it to the presenter. Later additions leave that selection alone.
            if (cmbPeriodEnding.SelectedItem == null)
                cmbPeriodEnding.SelectedItem = weeklyStatus;
        }

        public void AddPayrollCycle(PayrollCycle cycle, bool isSelected)
        {
            cmbPayCycle.Items.Add(cycle);
            // Setting the selection fires SelectedIndexChanged, so the presenter is told of the
            // chosen cycle.
            if (isSelected)
                cmbPayCycle.SelectedItem = cycle;
        }

        public void SetIsProcessedPayrollDisplayed(bool display)
        {
            // CheckedChanged fires only if the value actually changes, and it then calls
            // IncludeSentPeriods on the presenter.
            chkIncludeSent.Checked = display;
        }

        public string ExportFileName
        {
            get { return txtFileName.Text; }
            set { txtFileName.Text = value; }
        }

        private void Export()
        {
            Collection<PayrollMessage> messages = new Collection<PayrollMessage>();
            bool result;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // The collection is passed by ref, so the presenter may fill it or replace it.
                result = m_presenter.Export(ref messages);
            }
            finally
            {
                // The finally block restores the cursor even when Export throws; the exception
                // still propagates.
                Cursor.Current = Cursors.Default;
            }
            // Messages are listed on both outcomes: under a "To Do" column after success, and
            // under "Error" when the export was stopped.
            if (messages.Any())
            {
                using (PayrollMessageListView view = new PayrollMessageListView("Employee", result ? "To Do" : "Error"))
                {
                    view.Text = result ? Text + " To Do List" : "Payroll Export Errors";
                    view.Title = result ? "Items to consider when importing this file into payroll."
                        : "The payroll export has been stopped due to the following errors.\nPlease correct these errors and try again.";
                    foreach (PayrollMessage message in messages)
                        view.AddItem(message.Employee, message.Message);
                    view.ShowDialog(this);
                }
            }
            else if (result)
                MessageBox.Show("Export completed successfully.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only success closes the dialog. After a failure the form stays open so the choices
            // can be corrected and OK pressed again.
            if (result)
                DialogResult = DialogResult.OK;
        }
    }
}
