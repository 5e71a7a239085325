using System;
using System.Linq;
using System.Windows.Forms;
using RENDALOR.Configuration;
using Microsoft.Win32;
using WorkforceManagement.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Views.XeroPayrollExport
{
	public partial class XeroPayrollExportView : Form, IXeroPayrollExportView
	{
		#region Fields

		/// <summary>
		/// Set by AttachPresenter and cleared by RemovePresenter. Every control handler below
		/// dereferences it, so any event raised while it is null throws NullReferenceException.
		/// </summary>
		private XeroPayrollExportPresenter mPresenter;
		private IConfiguration formSettings;

		#endregion

		#region Constructors

		public XeroPayrollExportView()
		{
			Font = FontHelper.Default;
			InitializeComponent();
			Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);

			LoadFormSettings();
			// Removes the designer's placeholder strings from the pay frequency list.
			// cmbPayFrequency_SelectedIndexChanged casts the selection to PayrollCycle, so only
			// items added through AddPayrollCycle may remain.
			ClearPayCycles();
		}

		#endregion

		#region IXeroPayrollExportView members

		/// <summary>
		/// Attaches the specified IXeroPayrollExportView presenter.
		/// </summary>
		/// <param name="presenter">The <see cref="XeroPayrollExportPresenter"/> presenter.</param>
		/// <exception cref="ArgumentNullException">If presenter is null</exception>
		public void AttachPresenter(XeroPayrollExportPresenter presenter)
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
			// True only when btnOk_Click set DialogResult.OK after a successful export. Cancel,
			// closing the window or a failed export all yield false.
			return (ShowDialog() == DialogResult.OK);
		}

		/// <summary>
		/// Clears the Pay Periods Combo Box
		/// </summary>
		public void ClearPayPeriods()
		{
			cmbPayFrequency.Items.Clear();
			// Empties the pay frequency list as well as the period list, so cycles must be added
			// again afterwards.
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
			// Setting SelectedItem raises SelectedIndexChanged, which passes the cycle on to the
			// presenter, so a presenter must already be attached.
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
			// Only the first status added becomes selected. Later additions leave the current
			// selection alone.
			if (cmbPeriodEnding.SelectedItem == null)
				cmbPeriodEnding.SelectedItem = weeklyStatus;
		}

		/// <summary>
		/// Sets the state of the "Include terminated employees in export" checkbox.
		/// </summary>
		/// <param name="value">True if the checkbox is checked else false.</param>
		public void SetIsTerminatedEmployeeIncluded(bool value)
		{
			chkDisplayAll.Checked = value;
		}

		/// <summary>
		/// Sets the state of the "Update existing records" checkbox.
		/// </summary>
		/// <param name="value">True if the checkbox is checked else false.</param>
		public void SetIsUpdatingExistingRecords(bool value)
		{
			chkUpdateExistingRecords.Checked = value;
		}

		/// <summary>
		/// Displays a yes/no question to the user.
		/// </summary>
		/// <param name="question">The text of the message to display.</param>
		/// <param name="caption">The title bar caption of the dialog box.</param>
		/// <returns><b>true</b> if yes was selected else <b>false</b>.</returns>
		public bool DisplayPrompt(string question, string caption)
		{
			return (MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes);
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

		#endregion

		#region Helper methods

		/// <summary>
		/// Loads the form settings.
		/// </summary>
		private void LoadFormSettings()
		{
			formSettings = new RegistryConfiguration(Registry.CurrentUser, RegistryDefault.DefaultViewStorage("XeroPayrollExportView"));
			// Set before Width and Height so a stored size smaller than 371 x 365 is raised to the
			// minimum. The defaults equal the minimum.
			this.MinimumSize = new System.Drawing.Size(371, 365);
			this.Width = formSettings.GetInt("Width", 371);
			this.Height = formSettings.GetInt("Height", 365);
			// The stored integer is cast straight to FormWindowState, with Normal as the default
			// passed to GetInt.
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

		#region Control Event Handlers

		/// <summary>
		/// Handles the SelectedIndexChanged event of the lbxExportType control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void lbxExportType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The indexes follow the designer order "Employees", "Timesheets", and btnOk_Click
			// relies on the same order. With no selection (-1) neither branch runs and the
			// presenter keeps its previous export type.
			if (lbxExportType.SelectedIndex == 0)
			{
				mPresenter.SetExportType(ExportType.Employees);
				chkDisplayAll.Visible = true;
				chkUpdateExistingRecords.Visible = true;
				// The two employee-only options are shown and the period list is disabled.
				// Choosing timesheets reverses both.
				cmbPeriodEnding.Enabled = false;
			}
			else if (lbxExportType.SelectedIndex == 1)
			{
				mPresenter.SetExportType(ExportType.Timesheets);
				chkDisplayAll.Visible = false;
				chkUpdateExistingRecords.Visible = false;
				cmbPeriodEnding.Enabled = true;
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the chkDisplayAll control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void chkDisplayAll_CheckedChanged(object sender, EventArgs e)
		{
			mPresenter.IsExportingTerminatedEmployees(chkDisplayAll.Checked);
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the cmbPeriodEnding control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cmbPeriodEnding_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The as-cast hands the presenter null when nothing is selected.
			mPresenter.SetWeeklyStatus(cmbPeriodEnding.SelectedItem as WeeklyStatus);
		}

		/// <summary>
		/// Handles the SelectedIndexChanged event of the cmbPayFrequency control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void cmbPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The direct cast throws InvalidCastException for any selected item that is not a
			// PayrollCycle.
			mPresenter.SetPaycycle((PayrollCycle)cmbPayFrequency.SelectedItem);
		}

		/// <summary>
		/// Handles the FormClosing event of the XeroPayrollExportView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
		private void XeroPayrollExportView_FormClosing(object sender, FormClosingEventArgs e)
		{
			SaveFormSettings();
		}

		/// <summary>
		/// Handles the Load event of the XeroPayrollExportView control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void XeroPayrollExportView_Load(object sender, EventArgs e)
		{
			// Load runs on each ShowDialog. CheckedChanged fires only if the value actually
			// changes, and it then calls the presenter, so one must be attached before Display.
			chkDisplayAll.Checked = false;
			chkUpdateExistingRecords.Checked = false;
		}

		/// <summary>
		/// Handles the Click event of the btnOk control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnOk_Click(object sender, EventArgs e)
		{
			// A new collection is made for each click. It is passed by ref, so the presenter may
			// fill it or replace it outright.
			var messages = new System.Collections.ObjectModel.Collection<PayrollMessage>();

			// On success the messages are warnings about skipped employees; on failure they are
			// the errors that stopped the export.
			if (mPresenter.Export(ref messages))
			{
				string message = "Successfully imported into Xero Payroll.\r\n\r\n";

				if (lbxExportType.SelectedIndex == 0)
				{
					message += "Please note that the following details have not been included in the export:\r\n\r\n";
					message += "Superannuation\r\nPay Templates\r\n\r\n";
					message += "Please rectify this in Xero before exporting timesheet details to Xero.";

					// Warnings are listed only for employee exports. Messages returned with a
					// successful timesheet export are not shown.
					if (messages.Any())
					{
						using (var screen = new PayrollMessageList.PayrollMessageListView("Employee", "Warning"))
						{
							screen.Text = "Xero Payroll Export Warnings";
							screen.Title = "The following employees have been skipped from the import process";

							foreach (PayrollMessage payrollMessage in messages)
								screen.AddItem(payrollMessage.Employee, payrollMessage.Message);

							screen.ShowDialog();
						}
					}
				}
				else if (lbxExportType.SelectedIndex == 1)
				{
					message += "Please note that only time attendance details have been exported to Xero.\r\n";
					message += "Other details such as annual leave and special deductions or allowances must be handled in Xero directly.\r\n";
					message += "Please check these details in Xero before completing the Pay Run and importing the details back to Workforce Management.";
				}

				MessageBox.Show(message, "Import Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Setting DialogResult closes the modal dialog once the success message has been
				// dismissed.
				DialogResult = DialogResult.OK;
			}
			else
			{
				if (messages.Any())
				{
					using (var screen = new PayrollMessageList.PayrollMessageListView("Employee", "Error"))
					{
						screen.Text = "Xero Payroll Export Errors";
						screen.Title = "The payroll export has been stopped due to the following errors found in the payroll data.\nPlease correct these errors and try again";

						foreach (PayrollMessage payrollMessage in messages)
							screen.AddItem(payrollMessage.Employee, payrollMessage.Message);

						screen.ShowDialog();
					}
				}

				// The dialog closes even on failure, so the user must reopen it to try again after
				// correcting the data.
				DialogResult = DialogResult.Cancel;
			}
		}

		/// <summary>
		/// Handles the CheckedChanged event of the chkUpdateExistingRecords control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void chkUpdateExistingRecords_CheckedChanged(object sender, EventArgs e)
		{
			mPresenter.IsUpdatingExistingRecords(chkUpdateExistingRecords.Checked);
		}

		#endregion
	}
}
