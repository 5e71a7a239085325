using System;
using System.Windows.Forms;
using RENDALOR.Configuration;
using Microsoft.Win32;
using WorkforceManagement.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Views.XeroPayrollExport
{
	public partial class XeroPayrollImportView : Form, IXeroPayrollImportView
	{
		#region Fields

		/// <summary>
		/// Set by AttachPresenter and cleared by RemovePresenter. The control handlers dereference
		/// it without a check.
		/// </summary>
		private XeroPayrollImportPresenter mPresenter;
		private IConfiguration formSettings;

		#endregion

		#region Constructors

		public XeroPayrollImportView()
		{
			Font = FontHelper.Default;
			InitializeComponent();
			Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

			LoadFormSettings();
		}

		#endregion

		#region IXeroPayrollImportView members

		/// <summary>
		/// Attaches the specified IXeroPayrollImportView presenter.
		/// </summary>
		/// <param name="presenter">The <see cref="XeroPayrollImportPresenter"/> presenter.</param>
		/// <exception cref="ArgumentNullException">If presenter is null</exception>
		public void AttachPresenter(XeroPayrollImportPresenter presenter)
		{
			if (presenter == null) throw new ArgumentNullException("presenter");
			mPresenter = presenter;
		}

		/// <summary>
		/// Remove the presenter.
		/// </summary>
		public void RemovePresenter()
		{
			mPresenter = null;
		}

		/// <summary>
		/// Shows the form and handles the parent form.
		/// </summary>
		/// <returns></returns>
		public bool Display()
		{
			// True only after a successful import sets DialogResult.OK.
			return (ShowDialog() == DialogResult.OK);
		}

		/// <summary>
		/// Displays a yes/no question to the user.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <param name="caption">The caption.</param>
		/// <returns><b>true</b> if yes was selected else <b>false</b>.</returns>
		public bool DisplayPrompt(string text, string caption)
		{
			return (MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
		}

		/// <summary>
		/// Displays a warning to the user.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="caption">The caption.</param>
		public void DisplayWarning(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Enables the wait cursor.
		/// </summary>
		public void EnableWaitCursor()
		{
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// Disabling the form blocks further input, including a second OK click, until
			// DisableWaitCursor re-enables it, so the two calls must be paired.
			this.Enabled = false;
		}

		/// <summary>
		/// Disables the wait cursor.
		/// </summary>
		public void DisableWaitCursor()
		{
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Enabled = true;
		}

		/// <summary>
		/// Clears the Pay Periods Combo Box
		/// </summary>
		public void ClearPayPeriods()
		{
			// Clears the pay frequency list too, so cycles must be re-added along with the
			// periods.
			ClearPayCycles();
			cmbPeriodEnding.Items.Clear();
		}

		/// <summary>
		/// Clears the Pay Cycles Combo Box
		/// </summary>
		public void ClearPayCycles()
		{
			cmbPayFrequency.Items.Clear();
		}

		/// <summary>
		/// Adds the payroll cycle.
		/// </summary>
		/// <param name="cycle">The cycle.</param>
		/// <param name="isSelected">if set to <c>true</c> [is selected].</param>
		public void AddPayrollCycle(PayrollCycle cycle, bool isSelected)
		{
			cmbPayFrequency.Items.Add(cycle);
			if (isSelected)
				cmbPayFrequency.SelectedItem = cycle;
		}

		/// <summary>
		/// Adds the weekly status.
		/// </summary>
		/// <param name="weeklyStatus">The weekly status.</param>
		public void AddWeeklyStatus(WeeklyStatus weeklyStatus)
		{
			cmbPeriodEnding.Items.Add(weeklyStatus);
			// Only the first status added is selected. Setting it raises SelectedIndexChanged and
			// so reaches the presenter.
			if (cmbPeriodEnding.SelectedItem == null)
				cmbPeriodEnding.SelectedItem = weeklyStatus;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance can run import.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance can run import; otherwise, <c>false</c>.
		/// </value>
		public bool CanRunImport
		{
			// Backed directly by the OK button's Enabled state, so the presenter gates the import
			// through this property.
			get { return btnOk.Enabled; }
			set { btnOk.Enabled = value; }
		}

		#endregion

		#region Helper methods

		/// <summary>
		/// Loads the form settings.
		/// </summary>
		private void LoadFormSettings()
		{
			formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("XeroPayrollImportView"));
			// Set before Width and Height so a stored size below 420 x 302 is raised to the
			// minimum.
			this.MinimumSize = new System.Drawing.Size(420, 302);
			this.Width = formSettings.GetInt("Width", 420);
			this.Height = formSettings.GetInt("Height", 302);
			WindowState = (FormWindowState)formSettings.GetInt("WindowState", (int)FormWindowState.Normal);
		}

		/// <summary>
		/// Saves the form settings.
		/// </summary>
		private void SaveFormSettings()
		{
			formSettings.SetProperty("Height", Height);
			formSettings.SetProperty("Width", Width);
			formSettings.SetProperty("WindowState", (int)WindowState);
		}

		#endregion

		#region Control event handlers

		/// <summary>
		/// Handles the SelectedIndexChanged event of the lbxImportType control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void lbxImportType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Indexes follow the designer order "Item Codes", "Payroll". Any other index,
			// including -1 for no selection, sets ImportType.None.
			if (lbxImportType.SelectedIndex == 0)
				mPresenter.SetImportType(ImportType.ItemCodes);
			else if (lbxImportType.SelectedIndex == 1)
				mPresenter.SetImportType(ImportType.Payroll);
			else
				mPresenter.SetImportType(ImportType.None);
		}

		/// <summary>
		/// Handles the Click event of the btnOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// A false result closes the dialog with Cancel, and this handler shows nothing to the
			// user.
			if (mPresenter.Import())
			{
				MessageBox.Show("Imported successfully.", "Import Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Handles the FormClosing event of the XeroPayrollImportView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
		private void XeroPayrollImportView_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveFormSettings();
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the cmbPeriodEnding control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cmbPeriodEnding_SelectedIndexChanged(object sender, EventArgs e)
		{
			mPresenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus);
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the cmbPayFrequency control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cmbPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The direct cast throws for any selected item that is not a PayrollCycle, so the list
			// must hold only items from AddPayrollCycle.
			mPresenter.SetPaycycle((PayrollCycle)cmbPayFrequency.SelectedItem);
		}

		#endregion
	}
}
