/*
 * Runs a modal dialog where the user picks an export type, a period ending, a pay cycle and a
 * target CSV file, then starts an export through a ClublineExportPresenter. The view passes each
 * selection change to the attached presenter. The presenter fills the lists back through the Add
 * and Clear methods and ExportFilename. AttachPresenter must be called before the form is used,
 * because every handler uses mPresenter directly. The window's size and state are kept in the
 * current user's registry between sessions, and Display returns true only after an export
 * succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Configuration;
using log4net;
using Microsoft.Win32;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces.Payroll;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.Reports.PayrollItemHelpers;
using WorkforceManagement.Core;
using WorkforceManagement.Views.PayrollMessageList;

namespace WorkforceManagement.Views.ClublineExport
{
    public partial class ClublineExportView : Form, IClublineExportView
    {
        /// <summary>
        /// Set by AttachPresenter and cleared by RemovePresenter; the event handlers below read it
        /// without checking for null.
        /// </summary>
        private ClublineExportPresenter mPresenter;
        /// <summary>
        /// Registry-backed store used only for the Width, Height and WindowState values.
        /// </summary>
        private IConfiguration formSettings;

        public ClublineExportView()
        {
            this.Font = FontHelper.Default;
            InitializeComponent();

            // The designer fills this combo with three plain strings. Clearing them means only
            // PayrollCycle objects added by AttachPresenter appear, which
            // cmbPayFrequency_SelectedIndexChanged relies on when it casts SelectedItem.
            cmbPayFrequency.Items.Clear();
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("ClublineExportView"));
            LoadFormSettings();
        }

        #region IClublineExportView Members

        public string ExportFilename
        {
            get { return txtExportFilename.Text; }
            set { txtExportFilename.Text = value; }
        }
        /// <summary>
        /// Setting SelectedItem raises SelectedIndexChanged, so marking a cycle as selected at once
        /// calls back into the presenter's SetPaycycle.
        /// </summary>
        public void AddPayrollCycle(PayrollCycle cycle, bool isSelected)
        {
            cmbPayFrequency.Items.Add(cycle);
            if (isSelected)
                cmbPayFrequency.SelectedItem = cycle;
        }
        public void ClearPayCycles()
        {
            cmbPayFrequency.Items.Clear();
        }

        public void ClearPayPeriods()
        {
            cmbPeriodEnding.Items.Clear();
        }

        /// <summary>
        /// Only the first status added after a clear becomes selected; later ones leave that
        /// selection alone. Selecting it fires cmbPeriodEnding_SelectedIndexChanged, which passes
        /// the status on to the presenter.
        /// </summary>
        public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            cmbPeriodEnding.Items.Add(weeklyStatus);
            if (cmbPeriodEnding.SelectedItem == null)
                cmbPeriodEnding.SelectedItem = weeklyStatus;
        }
             
        public void DisplayWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
       
        /// <summary>
        /// CheckedChanged fires only when the value actually changes. That handler may then call
        /// IncludeSentPeriods on the presenter, so a presenter calling this should expect that
        /// re-entry.
        /// </summary>
        public void SetIsProcessedPayrollDisplayed(bool value)
        {
            chkIncludeSentPayroll.Checked = value;
        }

        

        public void AttachPresenter(ClublineExportPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            mPresenter = presenter;
        }

        public void RemovePresenter()
        {
            mPresenter = null;
        }

        /// <summary>
        /// Blocks until the form closes. btnOK_Click sets OK only after Export succeeds, so Cancel,
        /// Escape, the close box or a failed export all return false.
        /// </summary>
        public bool Display()
        {
            return (ShowDialog() == DialogResult.OK);
        }

        #endregion

        #region Private Methods

        
        /// <summary>
        /// The fallback of 443 by 353 equals MinimumSize, so a first run opens at the minimum size.
        /// WindowState is stored as an int and cast back to the enum.
        /// </summary>
        private void LoadFormSettings()
        {
            MinimumSize = new System.Drawing.Size(443, 353);
            Width = formSettings.GetInt("Width", 443);
            Height = formSettings.GetInt("Height", 353);
            WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)FormWindowState.Normal);
        }

        private void SaveFormSettings()
        {
            formSettings.SetProperty("Width", Width);
            formSettings.SetProperty("Height", Height);
            formSettings.SetProperty("WindowState", (int)WindowState);
        }

        /// <summary>
        /// Stops the buttons being pressed again while Export runs and shows the wait cursor.
        /// </summary>
        private void DisableControls()
        {
            btnOK.Enabled = false;
            btnCancel.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
        }

        private void EnableControls()
        {
            btnOK.Enabled = true;
            btnCancel.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        #endregion

        #region Event Handlers
       
        private void chkIncludeSentPayroll_CheckedChanged(object sender, EventArgs e)
        {
            // SelectedIndex <= 0 covers both no selection (-1) and Payroll (0), so the presenter
            // is told about the checkbox before any type is chosen.
            if (lbxExportType.SelectedIndex <= 0)
                mPresenter.IncludeSentPeriods(chkIncludeSentPayroll.Checked);
        }

        private void lbxExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Payroll at index 0 is the only item in the list, so any other index leaves the
            // presenter and the controls unchanged.
            if (lbxExportType.SelectedIndex == 0)
            {
                mPresenter.SetExportType(ExportType.Payroll);
                chkIncludeSentPayroll.Text = "Include periods already sent to payroll";
                chkIncludeSentPayroll.Visible = true;
                cmbPeriodEnding.Enabled = true;
            }
           
        }
     

        private void cmbPeriodEnding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast gives null when nothing is selected, so SetWeeklyStatus can receive
            // null.
            mPresenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus);
        }

        private void cmbPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A direct cast, so this depends on the combo holding only PayrollCycle items, as set
            // up in the constructor.
            mPresenter.SetPaycycle((PayrollCycle)cmbPayFrequency.SelectedItem);
        }

        /// <summary>
        /// Runs on every close, including Cancel and Escape, so the last size is always kept.
        /// </summary>
        private void ClublineExportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveFormSettings();
        }

        private void ClublineExportView_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so Escape ends the dialog and
            // Display returns false.
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }
        #endregion

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            // Set the filename to match the text box
            saveFileDialog.FileName = txtExportFilename.Text;

            // Show the Save As common dialog and check if the user clicked OK.
            try
            {
                // The chosen path goes to the presenter, not the text box; the box changes only
                // when the presenter sets ExportFilename.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string path = saveFileDialog.FileName;
                    mPresenter.SetExportFileName(path);
                }
            }
            catch (InvalidOperationException)
            {
               // If the dialog cannot be shown, the filename is blanked so the user sees no path
               // is set.
               txtExportFilename.Text = string.Empty;
            }
         
        }

        /// <summary>
        /// Checks run in order: export type, then period ending, then pay cycle. The first failure
        /// warns the user, focuses that control and stops.
        /// </summary>
        private bool ValidateFormSelections()
        {
      
           if (lbxExportType.SelectedIndex<0)
            {
                DisplayWarning("Please select an export type.", "Select");
                lbxExportType.Focus();
                return false;
            }
        
           if (lbxExportType.SelectedIndex == 0)
           {
               if (cmbPeriodEnding.SelectedIndex < 0)
               {
                   DisplayWarning("Please select a Period Ending to export.", "Select");
                   cmbPeriodEnding.Focus();
                   return false;
               }
               if (cmbPayFrequency.SelectedIndex < 0)
               {
                   DisplayWarning("Please select a Pay Cycle to export.", "Select");
                   cmbPayFrequency.Focus();
                   return false;
               }
           }
            return true;
        }

        /// <summary>
        /// OK Button click and export Payroll Information to a File. 
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidateFormSelections())
                return;

            DisableControls();
            try
            {
                // Export fills this list through ref. On success the entries are to-do notes; on
                // failure they are errors, each paired with an employee.
                Collection<PayrollMessage> messageList = new Collection<PayrollMessage>();

                if (mPresenter.Export(ref messageList))
                {
                    // This restores the buttons and cursor before the message dialogs appear. The
                    // finally block enables the controls again anyway.
                    EnableControls();
                    if (messageList.Any())
                    {
                        using (var view = new PayrollMessageListView(new[] { "To Do" }))
                        {
                            view.Text = "Talent2 Export To Do List";
                            view.Title = "The following is a list of items you may need to consider when importing this information into Clubline.";
                            foreach (var item in messageList)
                                view.AddItem(new[] { item.Message });
                            view.ShowDialog();
                        }
                    }
                    else
                        MessageBox.Show("Exported Payroll records for the selected period.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // Setting DialogResult closes the modal form, so Display returns true.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    if (messageList.Any())
                    {
                        using (var view = new PayrollMessageListView(new[] { "Employee", "Error" }))
                        {
                            view.Text = "Payroll Export Errors";
                            view.Title = "The payroll export has been stopped due to the following errors found in the payroll data.\nPlease correct these errors and try again";
                            foreach (var item in messageList)
                                view.AddItem(new[] { item.Employee, item.Message });
                            view.ShowDialog();
                        }
                    }
                    else
                        DisplayWarning("Failed to export Payroll records for the selected period.", "Failed");

                    // Failure also closes the dialog, so the user must reopen it to try the export
                    // again.
                    DialogResult = DialogResult.Cancel;
                }
            }
            finally
            {
                // Runs even if Export throws, so the form is never left with its buttons disabled
                // and the wait cursor showing.
                EnableControls();
            }
        }
    }
}
