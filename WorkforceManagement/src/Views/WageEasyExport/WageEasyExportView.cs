/*
 * Runs a modal dialog that exports payroll, employee, department or location data by passing each
 * user choice to an attached WageEasyExportPresenter, which does the export. The presenter is
 * attached after construction. The only null check is in the payroll-cycle handler, which the
 * constructor's selection can trigger. Window size, window state and the last export directory are
 * kept in the current user's registry: they are read in the constructor and AttachPresenter and
 * written on FormClosing. OK runs the export, shows any messages it returns, and closes the dialog
 * only on success, so Display returns true.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using RENDALOR.Configuration;
using WorkforceManagement.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.Presenters;
using Workforce.Views.Interfaces;
using System.IO;
using log4net;
using WorkforceManagement.Views.PayrollMessageList;

namespace WorkforceManagement.Views.WageEasyExport
{
    public partial class WageEasyExportView : Form, IWageEasyExportView
    {
        private WageEasyExportPresenter m_presenter;
        private IConfiguration formSettings;

        public WageEasyExportView()
        {
            Font = FontHelper.Default;
            InitializeComponent();

            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            // Settings are stored under a registry key built from the form's Name, so this view
            // keeps its own values; 391 by 338 is both the fallback size and the minimum size.
            formSettings = new RegistryConfiguration(Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage(this.Name.ToString()));
            this.MinimumSize = new System.Drawing.Size(391, 338);
            this.Width = formSettings.GetInt("Width", 391);
            this.Height = formSettings.GetInt("Height", 338);
            // WindowState is stored as its integer value and cast back here, matching the int
            // written on FormClosing.
            this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)(FormWindowState.Normal));

            // The designer filled this combo with strings; it is refilled with PayrollCycle values
            // so that the change handler can cast SelectedItem to PayrollCycle.
            cmbPayrollCycle.Items.Clear();
            cmbPayrollCycle.Items.Add(PayrollCycle.Weekly);
            cmbPayrollCycle.Items.Add(PayrollCycle.Fortnightly);
            cmbPayrollCycle.Items.Add(PayrollCycle.Monthly);
            cmbPayrollCycle.SelectedIndex = 0;
        }
        
        #region IWageEasyExportView Members

        public bool Display()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public void AttachPresenter(WageEasyExportPresenter presenter)
        {
            m_presenter = presenter;
            // Gives the presenter the directory saved at the last close, or an empty string when
            // none is stored.
            m_presenter.SetExportPath(formSettings.GetString("Path", String.Empty));
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public bool DisplayPrompt(string text, string title)
        {
            DialogResult result = MessageBox.Show(text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            return result == DialogResult.Yes;
        }
        
        #endregion

        private void btnOk_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                Collection<PayrollMessage> lMessages = new Collection<PayrollMessage>();
                // The presenter fills lMessages along with its result; the messages are shown as a
                // to-do list when the export succeeds and as errors when it fails.
                bool result = m_presenter.Export(ref lMessages);
                if (lMessages.Count > 0)
                {
                    using (PayrollMessageListView view = new PayrollMessageListView("Employee", result ? "To Do" : "Error"))
                    {
                        view.Text = result ? "Wage Easy Export To Do List" : "Payroll Export Errors";
                        foreach (PayrollMessage message in lMessages)
                            view.AddItem(message.Employee, message.Message);
                        view.ShowDialog(this);
                    }
                }

                // Setting DialogResult closes the modal dialog, so Display returns true; a failed
                // export, or one that throws, leaves the dialog open.
                if (result)
                    DialogResult = DialogResult.OK;
            }
            finally
            {
                // Runs even when Export throws, so the wait cursor is always restored.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs a read-only text box; the file chooser passes its file name to the presenter, not
        /// to the box, so the box changes only through this setter.
        /// </summary>
        public String ExportFileName
        {
            get
            {
                return this.txtExportFilename.Text;
            }
            set
            {
                txtExportFilename.Text = value;
            }
        }

        public void ClearPayPeriods()
        {
            this.cmbPeriodEnding.Items.Clear();
        }

        public void ClearPayCycles()
        {
            this.cmbPayrollCycle.Items.Clear();
        }

        public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            this.cmbPeriodEnding.Items.Add(weeklyStatus);
            // The first status added after a clear becomes the selection, which raises
            // cmbPeriodEnding_SelectedIndexChanged and passes it to the presenter; later additions
            // leave the selection alone.
            if (this.cmbPeriodEnding.SelectedItem == null)
            {
                this.cmbPeriodEnding.SelectedItem = weeklyStatus;
            }
        }

        private void chkIncludeSentToPayroll_CheckedChanged(object sender, EventArgs e)
        {
            // One check box serves two modes: index 0, or no selection (-1), toggles whether
            // periods already sent are included; index 1 toggles terminated employees; other
            // indices are ignored.
            if (this.listBox1.SelectedIndex <= 0)
            {
                m_presenter.IncludeSentPeriods(this.chkIncludeSentToPayroll.Checked);
            }
            else if (this.listBox1.SelectedIndex == 1)
            {
                m_presenter.IsExportingTerminatedEmployees(this.chkIncludeSentToPayroll.Checked);
            }
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every mode-specific control is hidden and the period list disabled first, then each
            // branch shows only what its export type uses; indices follow the list's order of
            // Payroll, Employees, Departments, Locations.
            chkExportLeave.Visible = false;
            chkExportPayRates.Visible = false;
            lblPayrollCycle.Visible = false;
            cmbPayrollCycle.Visible = false;
            chkIncludeSentToPayroll.Visible = false;
            cmbPeriodEnding.Enabled = false;

            if (listBox1.SelectedIndex == 0)
            {
                m_presenter.SetExportType(ExportType.Payroll);
                chkExportLeave.Visible = true;
                chkExportPayRates.Visible = true;
                lblPayrollCycle.Visible = true;
                cmbPayrollCycle.Visible = true;
                cmbPeriodEnding.Enabled = true;
                chkIncludeSentToPayroll.Visible = true;
                chkIncludeSentToPayroll.Text = "Include periods already sent to payroll";
            }
            else if (listBox1.SelectedIndex == 1)
            {
                m_presenter.SetExportType(ExportType.Employees);
                // The check box keeps its state across mode changes, so its current value is
                // passed on here under its employee meaning.
                m_presenter.IsExportingTerminatedEmployees(this.chkIncludeSentToPayroll.Checked);
                chkIncludeSentToPayroll.Text = "Include Terminated Employees in Export";
                chkIncludeSentToPayroll.Visible = true;
            }
            else if (listBox1.SelectedIndex == 2)
            {
                m_presenter.SetExportType(ExportType.Departments);
            }
            else if (listBox1.SelectedIndex == 3)
            {
                m_presenter.SetExportType(ExportType.Locations);
            }
        }

        private void cmbPayrollCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check is needed because the constructor's SelectedIndex = 0 can raise this
            // event before AttachPresenter runs.
            if (m_presenter != null)
            {
                m_presenter.SetPayrollCycle((PayrollCycle)this.cmbPayrollCycle.SelectedItem);
            }
        }

        private void cmbPeriodEnding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // as yields null when nothing is selected, and the presenter receives that null.
            m_presenter.SetWeeklyStatus(this.cmbPeriodEnding.SelectedItem as WeeklyStatus);
        }

        private void chkExportLeave_Click(object sender, EventArgs e)
        {
            // Click, unlike the CheckedChanged used by the other check boxes, fires only on user
            // action, so setting Checked in code does not reach the presenter.
            m_presenter.SetExportLeave(this.chkExportLeave.Checked);
        }

        private void chkExportPayRates_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SetExportPayRates(this.chkExportPayRates.Checked);
        }

        private void WageEasyExportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the directory is stored, not the full file name; an empty box leaves the saved
            // path unchanged.
            if (!String.IsNullOrEmpty(txtExportFilename.Text))
                formSettings.SetProperty("Path", System.IO.Path.GetDirectoryName(this.txtExportFilename.Text));
            formSettings.SetProperty("Height", this.Height);
            formSettings.SetProperty("Width", this.Width);
            formSettings.SetProperty("WindowState", (int)this.WindowState);
        }

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            this.saveFileDialog.FileName = this.txtExportFilename.Text;
            if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = this.saveFileDialog.FileName;
                m_presenter.SetExportFileName(fileName);
            }
        }

        private void WageEasyExportView_Load(object sender, EventArgs e)
        {
            chkIncludeSentToPayroll.Checked = false;
        }
    }
}
