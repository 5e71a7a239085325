/*
 * Windows Forms dialog in which the user picks an export type, a pay cycle, a period ending and a
 * target folder, then runs a payroll export. The view holds no export logic. Each selection change
 * goes to the attached InfoTelPayrollExportPresenter, and the presenter fills the combo boxes
 * through the IInfoTelPayrollExportView members. AttachPresenter must run before the lists are
 * filled or the dialog is shown, because the event handlers call the presenter without a null
 * check. Window size and state are read from the current user's registry on construction and
 * written back when the form closes.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Configuration;
using Microsoft.Win32;
using WorkforceManagement.Core;
using System.Collections.ObjectModel;
using WorkforceManagement.Views.PayrollMessageList;
using Workforce.Views.InfoTelPayrollExport;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;


namespace WorkforceManagement.Views.InfoTelPayrollExport
{
    public partial class InfoTelPayrollExportView : Form, IInfoTelPayrollExportView
    {
        /// <summary>
        /// Set by AttachPresenter and set to null by RemovePresenter; every event handler
        /// dereferences it.
        /// </summary>
        private InfoTelPayrollExportPresenter mPresenter;
        private IConfiguration formSettings;

        public InfoTelPayrollExportView()
        {
            Font = FontHelper.Default;

            InitializeComponent();

          
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

            LoadFormSettings();

            // The designer seeds cmbPayFrequency with the strings "Weekly", "Fortnightly" and
            // "Monthly". Clearing them leaves only the PayrollCycle objects the presenter adds,
            // which cmbPayFrequency_SelectedIndexChanged casts to PayrollCycle.
            ClearPayCycles();
        }

        #region IInfoTelPayrollExportView Members
        public void AttachPresenter(InfoTelPayrollExportPresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        public void RemovePresenter()
        {
            mPresenter = null;
        }

        public bool Display()
        {
            // Returns true only when btnOk_Click has set DialogResult.OK after a successful
            // export; Cancel, the close box or a failed export all give false.
            return ShowDialog() == DialogResult.OK;
        }

        public void ClearPayPeriods()
        {
            ClearPayCycles();
            // Empties both combo boxes, not only the period list.
            cmbPeriodEnding.Items.Clear();
        }

       
        public void ClearPayCycles()
        {
            cmbPayFrequency.Items.Clear();
        }

        public void AddPayrollCycle(PayrollCycle cycle, bool isSelected)
        {
            cmbPayFrequency.Items.Add(cycle);
            // Setting SelectedItem raises SelectedIndexChanged, which passes the cycle straight to
            // the presenter's SetPaycycle.
            if (isSelected) cmbPayFrequency.SelectedItem = cycle;
        }

        public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            cmbPeriodEnding.Items.Add(weeklyStatus);

            // Only the first status added becomes selected, and that selection reaches the
            // presenter through cmbPeriodEnding_SelectedIndexChanged. Later statuses are appended
            // without moving the selection.
            if (cmbPeriodEnding.SelectedItem == null)
                cmbPeriodEnding.SelectedItem = weeklyStatus;
        }

        public bool DisplayPrompt(string question, string caption)
        {
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void DisplayWarning(string message, string caption)
        {
            MessageBox.Show( message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning );
        }

        public string ExportPath
        {
            get { return txtExportFilename.Text; }
            set { txtExportFilename.Text = value; }
        }
        #endregion

        #region Private methods

        private void LoadFormSettings()
        {
            formSettings = new RegistryConfiguration( Registry.CurrentUser, RegistryDefault.DefaultViewStorage( "InfoTelPayrollExportView" ) );

            MinimumSize = new System.Drawing.Size( 371, 399 );

            // The defaults equal the minimum size, so a first run opens at the smallest allowed
            // size, 371 by 399.
            Width = formSettings.GetInt( "Width", 371 );
            Height = formSettings.GetInt( "Height", 399 );

            // Stored as the enum's integer; the default 0 is FormWindowState.Normal.
            WindowState = (FormWindowState)formSettings.GetInt("WindowState", 0);
        }

        private void SaveFormSettings()
        {
            formSettings.SetProperty( "Height", Height );
            formSettings.SetProperty( "Width", Width );
            formSettings.SetProperty( "WindowState", (int)WindowState );
        }

        #endregion

        #region Events

        private void lbxExportType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Hiding it first means any selection other than index 0 leaves the checkbox hidden,
            // including no selection at -1. Index 0 is the designer's only item, "Payroll".
            chkDisplayAll.Visible = false;
            
            // Payroll Export
            if (lbxExportType.SelectedIndex == 0)
            {
                mPresenter.SetExportType(ExportType.InfoTel);
                chkDisplayAll.Visible = true;
            }
        }

        private void cmbPeriodEnding_SelectedIndexChanged( object sender, EventArgs e )
        {
            // "as" yields null when the selection is cleared or is not a WeeklyStatus, so the
            // presenter may receive null.
            mPresenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus);
        }

        private void cmbPayFrequency_SelectedIndexChanged( object sender, EventArgs e )
        {
            mPresenter.SetPaycycle( (PayrollCycle)cmbPayFrequency.SelectedItem );
        }

        private void InfoTelPayrollExportView_FormClosing( object sender, FormClosingEventArgs e )
        {
            SaveFormSettings();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Collection<PayrollMessage> messages = new Collection<PayrollMessage>();

            // Export can fill messages through the ref parameter; they are read only when it
            // returns false.
            if (mPresenter.Export(ref messages))
            {
                // do payroll specific after export stuff here
                string exportComplete = string.Empty;
                // exportComplete stays empty unless index 0 is selected.
                if (lbxExportType.SelectedIndex == 0)
                {
                    exportComplete += string.Format("Successfully exported Payroll details to {0} for import into InfoTel Payroll.", mPresenter.Filename) ;
                }

                MessageBox.Show(exportComplete, "Import Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Setting DialogResult on a modal form closes it and makes Display return true.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // With no messages, the dialog closes as cancelled without showing any error.
                if (messages.Any())
                {
                    using (PayrollMessageListView messageView = new PayrollMessageListView(new string[] { "Employee", "Error" }))
                    {
                        messageView.Text = "InfoTel Payroll Export Errors";
                        messageView.Title = "The payroll export has been stopped due to the following errors found in the payroll data.\nPlease correct these errors and try again";

                        foreach (PayrollMessage message in messages)
                            messageView.AddItem(new string[] { message.Employee, message.Message });

                        messageView.ShowDialog();
                    }
                }

                // A failed export also closes the dialog, so the user must reopen it to try again.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void btnChooseFile_Click( object sender, EventArgs e )
        {
            using (FolderBrowserDialog chooser = new FolderBrowserDialog())
            {
                chooser.Description = "Select folder to export data to...";
                chooser.ShowNewFolderButton = true;
                // The folder dialog opens at the presenter's current path.
                chooser.SelectedPath = mPresenter.ExportPath;

                if (chooser.ShowDialog() == DialogResult.OK)
                {
                    // Cancelling, or returning an empty path, keeps the previous path.
                    if (!string.IsNullOrEmpty(chooser.SelectedPath))
                    {
                        // Only the presenter's ExportPath is set here. txtExportFilename is
                        // read-only, so its text changes only when something writes to the view's
                        // ExportPath property.
                        mPresenter.ExportPath = chooser.SelectedPath;
                    }
                }
            }
        }

        private void chkDisplayAll_CheckedChanged(object sender, EventArgs e)
        {
            // "<= 0" also covers -1, so the flag is forwarded before any export type is chosen as
            // well as for Payroll.
            if (lbxExportType.SelectedIndex <= 0)
            {
                mPresenter.IncludeSentPeriods(chkDisplayAll.Checked);
            }
        }

        #endregion
    }
}
