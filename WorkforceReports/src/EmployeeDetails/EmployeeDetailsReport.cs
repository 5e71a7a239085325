/*
 * Builds a paged employee listing on the ActiveReports engine. When the report runs, ReportStart
 * reads the parameters from the Report passed to the constructor and turns them into an exec of
 * rpt_EmployeeMasterList. It then sets that as the report's SqlDBDataSource. Rows break into one
 * group header per EmployeeId, followed by detail lines for each row. PageStart and the page
 * footer's Format handler refill the header and footer text on every page, and NoData cancels the
 * run when the query returns no rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.ConfigurationManagement;
using Workforce.Reports.Core;
using ReportModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;
using System.Data;
using log4net;

namespace Workforce.Reports.EmployeeDetails
{
    /// <summary>
    /// One group header per EmployeeId with that employee's details, then one detail line per row
    /// for employment type and wage rates. Rows are expected to arrive ordered by EmployeeId.
    /// </summary>
    public class EmployeeDetailsReport 
		:
            ActiveReport
	{
        private static readonly ILog log = LogManager.GetLogger(typeof(EmployeeDetailsReport));
        /// <summary>
        /// Set only by the constructor; the ReportStart and PageStart handlers read their
        /// parameters from it.
        /// </summary>
        private Report m_report;
        private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private Label lblRptTitle;
		private Label label1;
		private Line line1;
        /// <summary>
        /// Breaks whenever EmployeeId changes between consecutive rows, and KeepTogether keeps each
        /// 2.719-inch employee block on one page.
        /// </summary>
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private TextBox txtFullName;
        /// <summary>
        /// Despite its name, this label reads "Payroll Code:", and txtGender beside it shows the
        /// payrollcode column.
        /// </summary>
        private Label lblGender;
        private TextBox txtGender;
        private Label lblDOB;
        private TextBox txtDOB;
        private Label lblStatus;
        private TextBox txtStatus;
        private Label lblStartDate;
        private TextBox txtStartDate;
        private Label lblAddress;
        private TextBox txtAddress1;
        private TextBox txtAddress2;
        private TextBox txtSuburb;
        private Label lblPhone;
        private Label lblContact;
        private Label lblMobile;
        private TextBox txtPhoneHome;
        private TextBox txtContactName;
        private TextBox txtPhoneMobile;
        private TextBox txtContactPhone;
        private Label lblAward;
        private Label lblTaxScale;
        private TextBox txtWageAward;
        /// <summary>
        /// Bound to the frequency column and shown under "Pay Frequency:".
        /// </summary>
        private TextBox txtTaxScaleId;
        private Label lblPayroll;
        private TextBox txtPayrollOption;
        private Label lblDefaultArea;
        private TextBox txtDefaultArea;
        /// <summary>
        /// Bound to the email column, next to label2 ("Email:").
        /// </summary>
        private TextBox txtPreferredHours;
        private Label label2;
        private Label lblEmpType;
        private TextBox txtEmpType;
        private Label lblWageRate;
        private TextBox txtWageRate;
        private Label lblBaseRate;
        private TextBox txtbaseRate;
        /// <summary>
        /// A 0.125-inch-wide box at the right edge of each detail line that shows the firstMarker
        /// column.
        /// </summary>
        private TextBox textBox1;
        private Line line2;
        private Label lblAsAt;
        private Label lblPage;
        /// <summary>
        /// Uses a PageCount summary running over the whole report, so each footer shows the number
        /// of the current page.
        /// </summary>
        private TextBox txtPage;
        private Label label3;
        private Line line3;
        private Label label4;
        private TextBox textBox2;
        private Label label5;
        private TextBox textBox3;
        private Label label6;
        private TextBox textBox4;
        private Label label7;
        private TextBox textBox5;
        private Line line4;

		/// <summary>
		/// The report's parameters are read during generation, so report must not be null.
		/// </summary>
		public EmployeeDetailsReport(Report report)
		{
			// Wires the ReportStart, PageStart, NoData and footer Format handlers. None of them
			// fires until the report runs, so m_report can be assigned afterwards.
			InitializeComponent();

            this.m_report = report;
		}

        private void EmployeeDetailsReport_PageStart(object sender, EventArgs e)
        {
            // Runs on every page so the explanation repeats in each page header; shows an empty
            // string when the parameter is absent.
            label1.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, string.Empty).ToString();
        }

        /// <summary>
        /// The data source has to be assigned here, before ActiveReports starts reading rows.
        /// </summary>
        private void EmployeeDetailsReport_ReportStart(object sender, EventArgs e)
        {
            // Group id and user id are read with GetValue, which expects both parameters to be
            // present.
            Guid groupId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);

            // Left unquoted so the procedure receives SQL NULL, not a string, when no employee
            // filter is defined.
            string employeeFilter = "NULL";
            // Only a defined filter replaces "NULL", and it is passed through
            // StringUtilities.Quote so the procedure receives it as a quoted literal.
            if (m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
                employeeFilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString());

            // Follows the same NULL-or-quoted rule as the employee filter.
            string employeeTypeFilter = "NULL";
            if (m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeTypeFilter))
                employeeTypeFilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.EmployeeTypeFilter).ToString());

            // Formatted by ReportFunctions.GetSqlGuid and passed as the procedure's last argument.
            Guid currUser = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
            BaseDBManager mg = new BaseDBManager();

            SqlDBDataSource aDS = new SqlDBDataSource();

            // Set the connection string
            aDS.ConnectionString = BaseDBManager.GlobalConnectionString;
            // Uses the shared report timeout, so a long query here is bounded the same way as in
            // other reports that use ReportFunctions.DefaultTimeout.
            aDS.CommandTimeout = ReportFunctions.DefaultTimeout;

            // Arguments are positional: employee filter, type filter, group id, user id. Keep this
            // order in step with rpt_EmployeeMasterList.
            aDS.SQL = string.Format("exec rpt_EmployeeMasterList {0},{1},{2},{3}", employeeFilter, 
                employeeTypeFilter,
                ReportFunctions.GetSqlGuid(groupId), 
                ReportFunctions.GetSqlGuid(currUser));


            // Logs the full command text, filter values included.
            log.DebugFormat("Executing Report: {0}", aDS.SQL);

            // Now set the datasource for the report
            this.DataSource = aDS;
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            // Recomputed each time a page footer is formatted, replacing the designer's
            // placeholder "As at".
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        private void EmployeeDetailsReport_NoData(object sender, EventArgs e)
        {
            // Cancels the run when the query returns no rows, so no blank document is produced.
            this.Cancel();
        }
		#region ActiveReports Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sections are added in print order: page header, group header, detail, group footer, page
        /// footer. Printable width is 8.5 − 0.8 − 0.5 = 7.2 inches, so PrintWidth 6.770833 fits
        /// within it. Control positions and sizes are in inches.
        /// </summary>
        private void InitializeComponent()
        {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeDetailsReport));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.lblRptTitle = new DataDynamics.ActiveReports.Label();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.lblEmpType = new DataDynamics.ActiveReports.Label();
			this.txtEmpType = new DataDynamics.ActiveReports.TextBox();
			this.lblWageRate = new DataDynamics.ActiveReports.Label();
			this.txtWageRate = new DataDynamics.ActiveReports.TextBox();
			this.lblBaseRate = new DataDynamics.ActiveReports.Label();
			this.txtbaseRate = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.lblAsAt = new DataDynamics.ActiveReports.Label();
			this.lblPage = new DataDynamics.ActiveReports.Label();
			this.txtPage = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.txtFullName = new DataDynamics.ActiveReports.TextBox();
			this.lblGender = new DataDynamics.ActiveReports.Label();
			this.txtGender = new DataDynamics.ActiveReports.TextBox();
			this.lblDOB = new DataDynamics.ActiveReports.Label();
			this.txtDOB = new DataDynamics.ActiveReports.TextBox();
			this.lblStatus = new DataDynamics.ActiveReports.Label();
			this.txtStatus = new DataDynamics.ActiveReports.TextBox();
			this.lblStartDate = new DataDynamics.ActiveReports.Label();
			this.txtStartDate = new DataDynamics.ActiveReports.TextBox();
			this.lblAddress = new DataDynamics.ActiveReports.Label();
			this.txtAddress1 = new DataDynamics.ActiveReports.TextBox();
			this.txtAddress2 = new DataDynamics.ActiveReports.TextBox();
			this.txtSuburb = new DataDynamics.ActiveReports.TextBox();
			this.lblPhone = new DataDynamics.ActiveReports.Label();
			this.lblContact = new DataDynamics.ActiveReports.Label();
			this.lblMobile = new DataDynamics.ActiveReports.Label();
			this.txtPhoneHome = new DataDynamics.ActiveReports.TextBox();
			this.txtContactName = new DataDynamics.ActiveReports.TextBox();
			this.txtPhoneMobile = new DataDynamics.ActiveReports.TextBox();
			this.txtContactPhone = new DataDynamics.ActiveReports.TextBox();
			this.lblAward = new DataDynamics.ActiveReports.Label();
			this.lblTaxScale = new DataDynamics.ActiveReports.Label();
			this.txtWageAward = new DataDynamics.ActiveReports.TextBox();
			this.txtTaxScaleId = new DataDynamics.ActiveReports.TextBox();
			this.lblPayroll = new DataDynamics.ActiveReports.Label();
			this.txtPayrollOption = new DataDynamics.ActiveReports.TextBox();
			this.lblDefaultArea = new DataDynamics.ActiveReports.Label();
			this.txtDefaultArea = new DataDynamics.ActiveReports.TextBox();
			this.txtPreferredHours = new DataDynamics.ActiveReports.TextBox();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.textBox4 = new DataDynamics.ActiveReports.TextBox();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.textBox5 = new DataDynamics.ActiveReports.TextBox();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWageRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBaseRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtbaseRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFullName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDOB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDOB)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuburb)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContact)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMobile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneHome)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneMobile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPhone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAward)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTaxScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWageAward)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaxScaleId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPayroll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPayrollOption)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefaultArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDefaultArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPreferredHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblRptTitle,
            this.label1,
            this.line1});
			this.pageHeader.Height = 1.083333F;
			this.pageHeader.Name = "pageHeader";
			// 
			// lblRptTitle
			// 
			this.lblRptTitle.Height = 0.3125F;
			this.lblRptTitle.HyperLink = null;
			this.lblRptTitle.Left = 0.0625F;
			this.lblRptTitle.Name = "lblRptTitle";
			this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			this.lblRptTitle.Text = "Employee Details";
			this.lblRptTitle.Top = 0.0625F;
			this.lblRptTitle.Width = 2.875F;
			// 
			// label1
			// 
			this.label1.Height = 0.5625F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.312F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label1.Text = "text";
			this.label1.Top = 0.45F;
			this.label1.Width = 6F;
			// 
			// line1
			// 
			this.line1.AnchorBottom = true;
			this.line1.Height = 0F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 3F;
			this.line1.Name = "line1";
			this.line1.Top = 1.125F;
			this.line1.Width = 6.75F;
			this.line1.X1 = 0F;
			this.line1.X2 = 6.75F;
			this.line1.Y1 = 1.125F;
			this.line1.Y2 = 1.125F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblEmpType,
            this.txtEmpType,
            this.lblWageRate,
            this.txtWageRate,
            this.lblBaseRate,
            this.txtbaseRate,
            this.textBox1});
			this.detail.Height = 0.2291666F;
			this.detail.Name = "detail";
			// 
			// lblEmpType
			// 
			this.lblEmpType.Height = 0.1875F;
			this.lblEmpType.HyperLink = null;
			this.lblEmpType.Left = 0F;
			this.lblEmpType.Name = "lblEmpType";
			this.lblEmpType.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblEmpType.Text = "Employee Type:";
			this.lblEmpType.Top = 0F;
			this.lblEmpType.Width = 1F;
			// 
			// txtEmpType
			// 
			this.txtEmpType.DataField = "qualified";
			this.txtEmpType.Height = 0.1875F;
			this.txtEmpType.Left = 1F;
			this.txtEmpType.Name = "txtEmpType";
			this.txtEmpType.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtEmpType.Text = "qualified";
			this.txtEmpType.Top = 0F;
			this.txtEmpType.Width = 1.645F;
			// 
			// lblWageRate
			// 
			this.lblWageRate.Height = 0.1875F;
			this.lblWageRate.HyperLink = null;
			this.lblWageRate.Left = 2.645F;
			this.lblWageRate.Name = "lblWageRate";
			this.lblWageRate.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblWageRate.Text = "Wage Rate:";
			this.lblWageRate.Top = 0F;
			this.lblWageRate.Width = 0.7520001F;
			// 
			// txtWageRate
			// 
			this.txtWageRate.DataField = "wageRate";
			this.txtWageRate.Height = 0.1875F;
			this.txtWageRate.Left = 3.397F;
			this.txtWageRate.Name = "txtWageRate";
			this.txtWageRate.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtWageRate.Text = "wageRate";
			this.txtWageRate.Top = 0F;
			this.txtWageRate.Width = 1.54F;
			// 
			// lblBaseRate
			// 
			this.lblBaseRate.Height = 0.1875F;
			this.lblBaseRate.HyperLink = null;
			this.lblBaseRate.Left = 4.9375F;
			this.lblBaseRate.Name = "lblBaseRate";
			this.lblBaseRate.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblBaseRate.Text = "Base Rate:";
			this.lblBaseRate.Top = 0F;
			this.lblBaseRate.Width = 0.75F;
			// 
			// txtbaseRate
			// 
			this.txtbaseRate.DataField = "basewagerate";
			this.txtbaseRate.Height = 0.1875F;
			this.txtbaseRate.Left = 5.6875F;
			this.txtbaseRate.Name = "txtbaseRate";
			this.txtbaseRate.OutputFormat = resources.GetString("txtbaseRate.OutputFormat");
			this.txtbaseRate.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtbaseRate.Text = "basewagerate";
			this.txtbaseRate.Top = 0F;
			this.txtbaseRate.Width = 0.625F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "firstMarker";
			this.textBox1.Height = 0.1875F;
			this.textBox1.Left = 6.5F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox1.Text = "default";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 0.125F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line2,
            this.lblAsAt,
            this.lblPage,
            this.txtPage});
			this.pageFooter.Height = 0.3020833F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0.1875F;
			this.line2.LineWeight = 3F;
			this.line2.Name = "line2";
			this.line2.Top = 0.05F;
			this.line2.Width = 6.5625F;
			this.line2.X1 = 0.1875F;
			this.line2.X2 = 6.75F;
			this.line2.Y1 = 0.05F;
			this.line2.Y2 = 0.05F;
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 0.06259847F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0.0625F;
			this.lblAsAt.Width = 5.624804F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 5.75748F;
			this.lblPage.Name = "lblPage";
			this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPage.Text = "Page";
			this.lblPage.Top = 0.06259842F;
			this.lblPage.Width = 0.375F;
			// 
			// txtPage
			// 
			this.txtPage.DataField = "total";
			this.txtPage.Height = 0.1875F;
			this.txtPage.Left = 6.13248F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryGroup = "groupHeader1";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0.06259842F;
			this.txtPage.Width = 0.5625F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFullName,
            this.lblGender,
            this.txtGender,
            this.lblDOB,
            this.txtDOB,
            this.lblStatus,
            this.txtStatus,
            this.lblStartDate,
            this.txtStartDate,
            this.lblAddress,
            this.txtAddress1,
            this.txtAddress2,
            this.txtSuburb,
            this.lblPhone,
            this.lblContact,
            this.lblMobile,
            this.txtPhoneHome,
            this.txtContactName,
            this.txtPhoneMobile,
            this.txtContactPhone,
            this.lblAward,
            this.lblTaxScale,
            this.txtWageAward,
            this.txtTaxScaleId,
            this.lblPayroll,
            this.txtPayrollOption,
            this.lblDefaultArea,
            this.txtDefaultArea,
            this.txtPreferredHours,
            this.label2,
            this.label3,
            this.line3,
            this.label4,
            this.textBox2,
            this.label5,
            this.textBox3,
            this.label6,
            this.textBox4,
            this.label7,
            this.textBox5,
            this.line4});
			this.groupHeader1.DataField = "EmployeeId";
			this.groupHeader1.Height = 2.719F;
			this.groupHeader1.KeepTogether = true;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// txtFullName
			// 
			this.txtFullName.DataField = "FullName";
			this.txtFullName.Height = 0.25F;
			this.txtFullName.Left = 0F;
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.Style = "background-color: Gainsboro; font-family: Tahoma; font-size: 12pt; font-weight: bo" +
    "ld; ddo-char-set: 0";
			this.txtFullName.Text = "textBox1";
			this.txtFullName.Top = 0F;
			this.txtFullName.Width = 6.75F;
			// 
			// lblGender
			// 
			this.lblGender.Height = 0.1875F;
			this.lblGender.HyperLink = null;
			this.lblGender.Left = 0F;
			this.lblGender.Name = "lblGender";
			this.lblGender.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblGender.Text = "Payroll Code:";
			this.lblGender.Top = 0.25F;
			this.lblGender.Width = 1.125F;
			// 
			// txtGender
			// 
			this.txtGender.DataField = "payrollcode";
			this.txtGender.Height = 0.187F;
			this.txtGender.Left = 1.125F;
			this.txtGender.Name = "txtGender";
			this.txtGender.Style = "font-size: 8.25pt; ddo-char-set: 0";
			this.txtGender.Text = "payroll code";
			this.txtGender.Top = 0.25F;
			this.txtGender.Width = 2.375F;
			// 
			// lblDOB
			// 
			this.lblDOB.Height = 0.1875F;
			this.lblDOB.HyperLink = null;
			this.lblDOB.Left = 0F;
			this.lblDOB.Name = "lblDOB";
			this.lblDOB.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblDOB.Text = "Birthdate:";
			this.lblDOB.Top = 0.9990001F;
			this.lblDOB.Width = 1.125F;
			// 
			// txtDOB
			// 
			this.txtDOB.DataField = "dob";
			this.txtDOB.Height = 0.1879999F;
			this.txtDOB.Left = 1.125F;
			this.txtDOB.Name = "txtDOB";
			this.txtDOB.OutputFormat = resources.GetString("txtDOB.OutputFormat");
			this.txtDOB.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtDOB.Text = "DOB";
			this.txtDOB.Top = 0.9990001F;
			this.txtDOB.Width = 2.375F;
			// 
			// lblStatus
			// 
			this.lblStatus.Height = 0.1875F;
			this.lblStatus.HyperLink = null;
			this.lblStatus.Left = 0F;
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblStatus.Text = "Status:";
			this.lblStatus.Top = 1.489F;
			this.lblStatus.Width = 1.125F;
			// 
			// txtStatus
			// 
			this.txtStatus.DataField = "employStatus";
			this.txtStatus.Height = 0.1979167F;
			this.txtStatus.Left = 1.125F;
			this.txtStatus.Name = "txtStatus";
			this.txtStatus.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtStatus.Text = "status";
			this.txtStatus.Top = 1.477F;
			this.txtStatus.Width = 2.375F;
			// 
			// lblStartDate
			// 
			this.lblStartDate.Height = 0.1875F;
			this.lblStartDate.HyperLink = null;
			this.lblStartDate.Left = 0F;
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblStartDate.Text = "Start Date:";
			this.lblStartDate.Top = 1.673F;
			this.lblStartDate.Width = 1.125F;
			// 
			// txtStartDate
			// 
			this.txtStartDate.DataField = "StartDate";
			this.txtStartDate.Height = 0.1875F;
			this.txtStartDate.Left = 1.125F;
			this.txtStartDate.Name = "txtStartDate";
			this.txtStartDate.OutputFormat = resources.GetString("txtStartDate.OutputFormat");
			this.txtStartDate.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtStartDate.Text = "StartDate";
			this.txtStartDate.Top = 1.675F;
			this.txtStartDate.Width = 2.375F;
			// 
			// lblAddress
			// 
			this.lblAddress.Height = 0.1875F;
			this.lblAddress.HyperLink = null;
			this.lblAddress.Left = 0F;
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAddress.Text = "Address:";
			this.lblAddress.Top = 0.437F;
			this.lblAddress.Width = 1.125F;
			// 
			// txtAddress1
			// 
			this.txtAddress1.DataField = "Address1";
			this.txtAddress1.Height = 0.1875F;
			this.txtAddress1.Left = 1.125F;
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtAddress1.Text = "line1";
			this.txtAddress1.Top = 0.437F;
			this.txtAddress1.Width = 2.375F;
			// 
			// txtAddress2
			// 
			this.txtAddress2.DataField = "Address2";
			this.txtAddress2.Height = 0.1875F;
			this.txtAddress2.Left = 1.125F;
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtAddress2.Text = "line2";
			this.txtAddress2.Top = 0.625F;
			this.txtAddress2.Width = 2.375F;
			// 
			// txtSuburb
			// 
			this.txtSuburb.DataField = "suburb";
			this.txtSuburb.Height = 0.1875F;
			this.txtSuburb.Left = 1.125F;
			this.txtSuburb.Name = "txtSuburb";
			this.txtSuburb.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtSuburb.Text = "suburb";
			this.txtSuburb.Top = 0.812F;
			this.txtSuburb.Width = 2.375F;
			// 
			// lblPhone
			// 
			this.lblPhone.Height = 0.177F;
			this.lblPhone.HyperLink = null;
			this.lblPhone.Left = 3.5F;
			this.lblPhone.Name = "lblPhone";
			this.lblPhone.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPhone.Text = "Home Phone:";
			this.lblPhone.Top = 0.26F;
			this.lblPhone.Width = 0.9689996F;
			// 
			// lblContact
			// 
			this.lblContact.Height = 0.1875F;
			this.lblContact.HyperLink = null;
			this.lblContact.Left = 3.5F;
			this.lblContact.Name = "lblContact";
			this.lblContact.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblContact.Text = "Contact:";
			this.lblContact.Top = 0.812F;
			this.lblContact.Width = 0.9690003F;
			// 
			// lblMobile
			// 
			this.lblMobile.Height = 0.1875F;
			this.lblMobile.HyperLink = null;
			this.lblMobile.Left = 3.5F;
			this.lblMobile.Name = "lblMobile";
			this.lblMobile.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblMobile.Text = "Mobile Phone :";
			this.lblMobile.Top = 0.437F;
			this.lblMobile.Width = 0.9689996F;
			// 
			// txtPhoneHome
			// 
			this.txtPhoneHome.DataField = "phonehome";
			this.txtPhoneHome.Height = 0.177F;
			this.txtPhoneHome.Left = 4.469F;
			this.txtPhoneHome.Name = "txtPhoneHome";
			this.txtPhoneHome.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPhoneHome.Text = "phoneHome";
			this.txtPhoneHome.Top = 0.26F;
			this.txtPhoneHome.Width = 1.981F;
			// 
			// txtContactName
			// 
			this.txtContactName.DataField = "contactName";
			this.txtContactName.Height = 0.1875F;
			this.txtContactName.Left = 4.469F;
			this.txtContactName.Name = "txtContactName";
			this.txtContactName.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtContactName.Text = "contactName";
			this.txtContactName.Top = 0.813F;
			this.txtContactName.Width = 1.981F;
			// 
			// txtPhoneMobile
			// 
			this.txtPhoneMobile.DataField = "phoneMobile";
			this.txtPhoneMobile.Height = 0.1875F;
			this.txtPhoneMobile.Left = 4.469F;
			this.txtPhoneMobile.Name = "txtPhoneMobile";
			this.txtPhoneMobile.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPhoneMobile.Text = "phoneMobile";
			this.txtPhoneMobile.Top = 0.437F;
			this.txtPhoneMobile.Width = 1.981F;
			// 
			// txtContactPhone
			// 
			this.txtContactPhone.DataField = "contactPhone";
			this.txtContactPhone.Height = 0.1875F;
			this.txtContactPhone.Left = 4.469F;
			this.txtContactPhone.Name = "txtContactPhone";
			this.txtContactPhone.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtContactPhone.Text = "ContactPhone";
			this.txtContactPhone.Top = 0.9990001F;
			this.txtContactPhone.Width = 1.981F;
			// 
			// lblAward
			// 
			this.lblAward.Height = 0.1875F;
			this.lblAward.HyperLink = null;
			this.lblAward.Left = 0F;
			this.lblAward.Name = "lblAward";
			this.lblAward.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAward.Text = "Award:";
			this.lblAward.Top = 2.049F;
			this.lblAward.Width = 1.125F;
			// 
			// lblTaxScale
			// 
			this.lblTaxScale.Height = 0.1875F;
			this.lblTaxScale.HyperLink = null;
			this.lblTaxScale.Left = 3.5F;
			this.lblTaxScale.Name = "lblTaxScale";
			this.lblTaxScale.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblTaxScale.Text = "Pay Frequency:";
			this.lblTaxScale.Top = 2.049F;
			this.lblTaxScale.Width = 0.9690003F;
			// 
			// txtWageAward
			// 
			this.txtWageAward.DataField = "wageaward";
			this.txtWageAward.Height = 0.1875F;
			this.txtWageAward.Left = 1.125F;
			this.txtWageAward.Name = "txtWageAward";
			this.txtWageAward.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtWageAward.Text = "wage award";
			this.txtWageAward.Top = 2.049F;
			this.txtWageAward.Width = 2.375F;
			// 
			// txtTaxScaleId
			// 
			this.txtTaxScaleId.DataField = "frequency";
			this.txtTaxScaleId.Height = 0.1875F;
			this.txtTaxScaleId.Left = 4.469F;
			this.txtTaxScaleId.Name = "txtTaxScaleId";
			this.txtTaxScaleId.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtTaxScaleId.Text = "frequency";
			this.txtTaxScaleId.Top = 2.049F;
			this.txtTaxScaleId.Width = 1.981F;
			// 
			// lblPayroll
			// 
			this.lblPayroll.Height = 0.1875F;
			this.lblPayroll.HyperLink = null;
			this.lblPayroll.Left = 3.5F;
			this.lblPayroll.Name = "lblPayroll";
			this.lblPayroll.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPayroll.Text = "Payroll Option:";
			this.lblPayroll.Top = 1.862F;
			this.lblPayroll.Width = 0.9690003F;
			// 
			// txtPayrollOption
			// 
			this.txtPayrollOption.DataField = "payrollOption";
			this.txtPayrollOption.Height = 0.1875F;
			this.txtPayrollOption.Left = 4.469F;
			this.txtPayrollOption.Name = "txtPayrollOption";
			this.txtPayrollOption.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPayrollOption.Text = "payrollOption";
			this.txtPayrollOption.Top = 1.862F;
			this.txtPayrollOption.Width = 1.981F;
			// 
			// lblDefaultArea
			// 
			this.lblDefaultArea.Height = 0.1875F;
			this.lblDefaultArea.HyperLink = null;
			this.lblDefaultArea.Left = 3.5F;
			this.lblDefaultArea.Name = "lblDefaultArea";
			this.lblDefaultArea.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblDefaultArea.Text = "Default Area:";
			this.lblDefaultArea.Top = 1.675F;
			this.lblDefaultArea.Width = 0.9690003F;
			// 
			// txtDefaultArea
			// 
			this.txtDefaultArea.DataField = "defaultArea";
			this.txtDefaultArea.Height = 0.1875F;
			this.txtDefaultArea.Left = 4.469F;
			this.txtDefaultArea.Name = "txtDefaultArea";
			this.txtDefaultArea.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtDefaultArea.Text = "defaultArea";
			this.txtDefaultArea.Top = 1.676F;
			this.txtDefaultArea.Width = 1.981F;
			// 
			// txtPreferredHours
			// 
			this.txtPreferredHours.DataField = "email";
			this.txtPreferredHours.Height = 0.1875F;
			this.txtPreferredHours.Left = 4.469F;
			this.txtPreferredHours.Name = "txtPreferredHours";
			this.txtPreferredHours.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPreferredHours.Text = "preferredHours";
			this.txtPreferredHours.Top = 0.625F;
			this.txtPreferredHours.Width = 1.981F;
			// 
			// label2
			// 
			this.label2.Height = 0.1875F;
			this.label2.HyperLink = null;
			this.label2.Left = 3.5F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label2.Text = "Email:";
			this.label2.Top = 0.625F;
			this.label2.Width = 0.9689996F;
			// 
			// label3
			// 
			this.label3.Height = 0.1875F;
			this.label3.HyperLink = null;
			this.label3.Left = 3.5F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label3.Text = "Contact Phone:";
			this.label3.Top = 1F;
			this.label3.Width = 0.9690003F;
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 1.292F;
			this.line3.Width = 6.45F;
			this.line3.X1 = 0F;
			this.line3.X2 = 6.45F;
			this.line3.Y1 = 1.292F;
			this.line3.Y2 = 1.292F;
			// 
			// label4
			// 
			this.label4.Height = 0.1875F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Termination Date:";
			this.label4.Top = 1.861F;
			this.label4.Width = 1.125F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "TerminationDate";
			this.textBox2.Height = 0.1875F;
			this.textBox2.Left = 1.125F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox2.Text = "Termination Date";
			this.textBox2.Top = 1.862F;
			this.textBox2.Width = 2.375F;
			// 
			// label5
			// 
			this.label5.Height = 0.1875F;
			this.label5.HyperLink = null;
			this.label5.Left = 3.5F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label5.Text = "Site:";
			this.label5.Top = 1.488F;
			this.label5.Width = 0.969F;
			// 
			// textBox3
			// 
			this.textBox3.DataField = "site";
			this.textBox3.Height = 0.1875F;
			this.textBox3.Left = 4.469F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox3.Text = "site";
			this.textBox3.Top = 1.489F;
			this.textBox3.Width = 1.981F;
			// 
			// label6
			// 
			this.label6.Height = 0.1875F;
			this.label6.HyperLink = null;
			this.label6.Left = 4.768372E-07F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label6.Text = "Work Type:";
			this.label6.Top = 2.236F;
			this.label6.Width = 1.125F;
			// 
			// textBox4
			// 
			this.textBox4.DataField = "worktype";
			this.textBox4.Height = 0.1875F;
			this.textBox4.Left = 1.125F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox4.Text = "Full Time";
			this.textBox4.Top = 2.236F;
			this.textBox4.Width = 2.375F;
			// 
			// label7
			// 
			this.label7.Height = 0.1875F;
			this.label7.HyperLink = null;
			this.label7.Left = 3.5F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label7.Text = "Working Hours:";
			this.label7.Top = 2.236F;
			this.label7.Width = 0.969F;
			// 
			// textBox5
			// 
			this.textBox5.DataField = "FTStdWeek";
			this.textBox5.Height = 0.1875F;
			this.textBox5.Left = 4.469F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.textBox5.Text = "38 Hours per week any combination";
			this.textBox5.Top = 2.236F;
			this.textBox5.Width = 1.981F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 0F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 2.563F;
			this.line4.Width = 6.45F;
			this.line4.X1 = 0F;
			this.line4.X2 = 6.45F;
			this.line4.Y1 = 2.563F;
			this.line4.Y2 = 2.563F;
			// 
			// groupFooter1
			// 
			this.groupFooter1.Height = 0F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// EmployeeDetails
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0.8F;
			this.PageSettings.Margins.Left = 0.8F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageSettings.Margins.Top = 0.8F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 6.770833F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
                        "c", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.EmployeeDetailsReport_ReportStart);
			this.PageStart += new System.EventHandler(this.EmployeeDetailsReport_PageStart);
			this.NoData += new System.EventHandler(this.EmployeeDetailsReport_NoData);
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblEmpType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtEmpType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWageRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBaseRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtbaseRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtFullName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblGender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtGender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDOB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDOB)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddress1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAddress2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSuburb)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblContact)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMobile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneHome)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhoneMobile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtContactPhone)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAward)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblTaxScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtWageAward)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTaxScaleId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPayroll)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPayrollOption)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefaultArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDefaultArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPreferredHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
		#endregion
    }
}
