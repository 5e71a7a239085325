/*
 * Implements the export dialog as a passive view: a presenter fills the period and pay cycle lists
 * through the public methods, and each user change is forwarded back to it through the event
 * handlers. AttachPresenter must run before the dialog is shown, because every handler calls
 * mPresenter without a null check. Display shows the form modally and returns true only when
 * btnOk_Click has set DialogResult to OK after a successful export. Window size and state are read
 * from the current user's registry hive on construction and written back when the form closes.
 */
#region Namespace Inclusions
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Linq;
using WorkforceManagement.Core;
using RENDALOR.Configuration;
using WorkforceManagement.Views.PayrollMessageList;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.LorlaTor.Core;
#endregion Namespace Inclusions

namespace WorkforceManagement.Views.MeridianExport
{
    /// <summary>
    /// Displays the MicrOpay Meridian Export View
    /// </summary>
    public partial class MeridianExportView : Form, IMeridianExportView, IPayrollExportView
    {
        #region Private Fields

        /// <summary>
        /// Set by AttachPresenter and cleared by RemovePresenter; all event handlers depend on it
        /// being non-null while the form is shown.
        /// </summary>
        private MeridianExportPresenter mPresenter;
        /// <summary>
        /// Registry-backed store for window geometry, created in LoadFormSettings and reused by
        /// SaveFormSettings, so loading must happen first.
        /// </summary>
        private IConfiguration formSettings;

        #endregion Private Fields

        #region Constructor

        /// <summary>
        /// Create a new MeridianExportView instance
        /// </summary>
        public MeridianExportView()
        {
            Font = FontHelper.Default;
            InitializeComponent();
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            // Runs after InitializeComponent so the stored width, height and window state replace
            // the designer's client size.
            LoadFormSettings();
        }

        #endregion Constructor

        #region "IMeridianExportView"

        /// <summary>
        /// Displays the view.
        /// </summary>
        /// <returns></returns>
        public bool Display()
        {
            // Any result other than OK, including Cancel, closing the window, or a failed export
            // that sets Cancel, returns false.
            return (ShowDialog() == DialogResult.OK);
        }

        /// <summary>
        /// The presenter associated with this view. 
        /// </summary>
        /// <param name="presenter"></param>
        public void AttachPresenter(MeridianExportPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            mPresenter = presenter;
        }

        /// <summary>
        /// Removes the associated presenter.
        /// </summary>
        public void RemovePresenter()
        {
            mPresenter = null;
        }

        /// <summary>
        /// Adds the passed weekly status to the list of available weekly
        /// statuses.
        /// </summary>
        /// <param name="weeklyStatus"></param>
        public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            // Only the first status added while nothing is selected is auto-selected; adding A
            // then B leaves A selected. Setting SelectedItem raises SelectedIndexChanged, which
            // calls the presenter.
            cmbPeriodEnding.Items.Add(weeklyStatus);

            if (cmbPeriodEnding.SelectedItem == null)
                cmbPeriodEnding.SelectedItem = weeklyStatus;
        }

        /// <summary>
        /// Clears the pay cycle list.
        /// </summary>
        public void ClearPayCycles()
        {
            // Leaves the choice of a new selection to later AddPayrollCycle calls.
            cmbPayFrequency.Items.Clear();
        }

        /// <summary>
        /// Clears the list of available pay periods.
        /// </summary>
        public void ClearPayPeriods()
        {
            cmbPeriodEnding.Items.Clear();
        }

        /// <summary>
        /// Display prompt dialog
        /// </summary>
        /// <param name="question">Question to display</param>
        /// <param name="caption">Caption text for dialog - can be null for default</param>
        public bool DisplayPrompt(string question, string caption)
        {
            return (MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
        }

        /// <summary>
        /// Displays the given warning to the user. 
        /// </summary>
        /// <param name="warning">The warning message. </param>
        /// <param name="caption">The caption.</param>
        public void DisplayWarning(string warning, string caption)
        {
            MessageBox.Show(warning, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Updates the 'Include sent periods' checkbox.
        /// </summary>
        public void SetIsProcessedPayrollDisplayed(bool display)
        {
            // Assigning a changed value raises CheckedChanged, which reports the new value back to
            // the presenter.
            chkIncludeSentPayroll.Checked = display;
        }

        /// <summary>
        /// Adds the passed payroll cycle to the list of available payroll cycles.
        /// </summary>
        /// <param name="cycle"></param>
        /// <param name="isSelected"></param>
        public void AddPayrollCycle(PayrollCycle cycle, bool isSelected)
        {
            cmbPayFrequency.Items.Add(cycle);

            // If several cycles are added with isSelected true, the last one ends up selected.
            if (isSelected)
                cmbPayFrequency.SelectedItem = cycle;
        }

        public string ExportFileName
        {
            // The text box is read-only, so the user can change this value only through the file
            // dialog path.
            get { return txtExportFilename.Text; }
            set { txtExportFilename.Text = value; }
        }

        #endregion "IMeridianExportView"

        #region Form Events

        /// <summary>
        /// Load previously stored form settings from the Registry.
        /// </summary>
        private void LoadFormSettings()
        {
            // Settings live under a per-view key in HKEY_CURRENT_USER, so each Windows user keeps
            // their own layout.
            formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("MeridianExportView"));

            this.MinimumSize = new System.Drawing.Size(353, 362);
            // Defaults of 353 by 362 match the minimum size, so a first run opens at the smallest
            // allowed size.
            this.Width = formSettings.GetInt("Width", 353);
            this.Height = formSettings.GetInt("Height", 362);

            // The stored integer is cast straight back to FormWindowState, matching the cast used
            // when saving.
            this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)FormWindowState.Normal);
        }

        /// <summary>
        /// Save current form settings to the registry.
        /// </summary>
        private void SaveFormSettings()
        {
            formSettings.SetProperty("Height", this.Height);
            formSettings.SetProperty("Width", this.Width);
            formSettings.SetProperty("WindowState", (int)this.WindowState);
        }

        private void lbxExportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 0 is mapped; any other index, including -1 when nothing is selected,
            // leaves the presenter unchanged.
            if (lbxExportType.SelectedIndex == 0)
                mPresenter.SetExportType(ExportType.Payroll);
        }

        private void cmbPeriodEnding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The as cast passes null to the presenter when nothing is selected.
            mPresenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus);
        }

        private void cmbPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A direct cast is used here; a null selection still passes through as null.
            mPresenter.SetPaycycle((PayrollCycle)cmbPayFrequency.SelectedItem);
        }

        private void chkIncludeSentPayroll_CheckedChanged(object sender, EventArgs e)
        {
            mPresenter.IncludeSentPeriods(chkIncludeSentPayroll.Checked);
        }

        private void btnChooseFile_Click(object sender, EventArgs e)
        {
            // Seeds the dialog with the current path so it opens at the previously chosen file.
            saveFileDialog.FileName = txtExportFilename.Text;
            // The chosen path goes to the presenter only; this handler does not write it into the
            // text box.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
                mPresenter.Filename = saveFileDialog.FileName;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var messages = new Collection<PayrollMessage>();
            bool results = false;

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // The presenter fills messages with per-employee entries; their meaning depends on
                // the returned flag, to-do items on success and errors on failure.
                results = mPresenter.Export(ref messages);
            }
            finally
            {
                // Restoring the cursor in finally keeps it from staying busy if Export throws.
                Cursor.Current = Cursors.Default;
            }

            if (results)
            {
                // On success, a non-empty message list replaces the plain success box with a to-do
                // list.
                if (messages.Any())
                {
                    using (var view = new PayrollMessageListView(new[] {"Employee", "To Do"}))
                    {
                        view.Text = "MicrOpay Meridian Export To Do List";
                        view.Title = "The following is a list of items you may need to consider when importing this information into Meridian.";
                        
                        foreach (var message in messages)
                        {
                            view.AddItem(new[] { message.Employee, message.Message });
                        }
                        
                        view.ShowDialog();
                    }
                }
                else
                    MessageBox.Show("Export completed successfully.", "Result", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // Setting DialogResult closes the modal form and makes Display return true.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // On failure, the same two-column list view shows the errors instead; an empty
                // list falls back to a generic failure box.
                if (messages.Any())
                {
                    using (var view = new PayrollMessageListView(new[] {"Employee", "Error"}))
                    {
                        view.Text = "Payroll Export Errors";
                        view.Title = "The payroll export has been stopped due to the following errors found in the payroll data.\nPlease correct these errors and try again.";

                        foreach (var message in messages)
                        {
                            view.AddItem(new[] { message.Employee, message.Message });
                        }

                        view.ShowDialog();
                    }
                }
                else
                    MessageBox.Show("Export failed.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Cancel also closes the dialog, so the user must reopen it to retry after
                // correcting the data.
                DialogResult = DialogResult.Cancel;
            }
        }

        private void MeridianExportView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs however the form closes, including Cancel, Escape and a DialogResult set by
            // btnOk_Click, so the last size and state are always stored.
            SaveFormSettings();
        }

        #endregion Form Events
    }
}
