/*
 * Renders a leave balance listing from a stored procedure run on the global connection. The
 * constructor keeps the report definition whose parameters drive every handler. At ReportStart the
 * site, the employee and day-type filters and the hours-or-days choice become literals in an exec
 * RPT_LeaveBalance call, which is set as the data source. Rows are grouped on EmployeeName: name
 * and start date print once per group, and entitlement, accrued, taken, adjusted and balance print
 * on each detail row. PageStart fills the header explanation, and the footer format event sets the
 * standard "as at" text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;

using log4net;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;

using ReportModel;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.Reports;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using RENDALOR.Database.Core;
using RENDALOR.Security;

using System.ComponentModel;

namespace Workforce.Reports.Reports.LeaveBalance
{
	public class LeaveBalanceReport : DataDynamics.ActiveReports.ActiveReport
	{
		private static readonly ILog log = LogManager.GetLogger( typeof( LeaveBalanceReport ) );

		private ReportModel.Report mReport;

		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label lblRptTitle;
		private DataDynamics.ActiveReports.Line line2;
		private DataDynamics.ActiveReports.Label lblAsAt;
		private DataDynamics.ActiveReports.Label lblPage;
		private DataDynamics.ActiveReports.TextBox txtPage;
		private DataDynamics.ActiveReports.TextBox txtEmployeeName;
		private DataDynamics.ActiveReports.TextBox txtStartDate;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtEntitlement;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.GroupHeader grpEmployee;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox10;

		/// <summary>
		/// InitializeComponent wires the ReportStart, PageStart and footer handlers, and all of
		/// them read mReport. It must therefore be non-null before the report runs.
		/// </summary>
		public LeaveBalanceReport( ReportModel.Report report )
		{
			InitializeComponent();
			mReport = report;
		}

        private void LeaveBalanceReport_ReportStart( object sender, EventArgs e )
        {
            Guid siteId = mReport.ReportParameters.GetValue<Guid>( DefaultParameters.SiteId );
            string asDays = mReport.ReportParameters.GetObject( DefaultParameters.BalanceAsHours ).ToString();
            int asDaysValue;
            // A value that does not parse as an integer goes to SQL as the bare NULL literal. For
            // example, "1" stays 1, while "" or "abc" becomes NULL.
            asDays = int.TryParse( asDays, out asDaysValue ) ? asDaysValue.ToString() : "NULL";
            string dayTypeFilter = "NULL";
            // An undefined filter stays as the unquoted NULL literal. A defined one is passed
            // through StringUtilities.Quote, so the procedure receives it as a string argument.
            if( mReport.ReportParameters.IsDefined( DefaultParameters.DayTypeFilter ) )
                dayTypeFilter = StringUtilities.Quote( mReport.ReportParameters.GetObject( DefaultParameters.DayTypeFilter ).ToString() );
            string employeeFilter = "NULL";
            if( mReport.ReportParameters.IsDefined( DefaultParameters.EmployeeFilter ) )
                employeeFilter = StringUtilities.Quote( mReport.ReportParameters.GetObject( DefaultParameters.EmployeeFilter ).ToString() );

            BaseDBManager dbManager = new BaseDBManager();
            SqlDBDataSource ds = new SqlDBDataSource();
            ds.ConnectionString = BaseDBManager.GlobalConnectionString;
            ds.CommandTimeout = ReportFunctions.DefaultTimeout;
            // The argument order must match the procedure: site, employee filter, day-type filter,
            // then the hours-or-days value.
            ds.SQL = string.Format( "exec RPT_LeaveBalance {0},{1},{2},{3}",
                ReportFunctions.GetSqlGuid( siteId ), employeeFilter, dayTypeFilter, asDays );

            log.DebugFormat( "Executing Report: {0}", ds.SQL );

            DataSource = ds;
        }

        private void LeaveBalanceReport_PageStart( object sender, EventArgs e )
        {
            // This runs at the start of every page, so each page header repeats the explanation.
            // When no explanation is set, the label shows an empty string.
            label1.Text = mReport.ReportParameters.GetObject( DefaultParameters.Explanation, String.Empty ).ToString();
        }

        private void pageFooter_Format( object sender, EventArgs e )
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

		#region ActiveReport Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( LeaveBalanceReport ) );
			pageHeader = new DataDynamics.ActiveReports.PageHeader();
			label1 = new DataDynamics.ActiveReports.Label();
			lblRptTitle = new DataDynamics.ActiveReports.Label();
			textBox4 = new DataDynamics.ActiveReports.TextBox();
			textBox5 = new DataDynamics.ActiveReports.TextBox();
			textBox6 = new DataDynamics.ActiveReports.TextBox();
			textBox7 = new DataDynamics.ActiveReports.TextBox();
			textBox8 = new DataDynamics.ActiveReports.TextBox();
			line1 = new DataDynamics.ActiveReports.Line();
			detail = new DataDynamics.ActiveReports.Detail();
			txtEntitlement = new DataDynamics.ActiveReports.TextBox();
			textBox2 = new DataDynamics.ActiveReports.TextBox();
			textBox3 = new DataDynamics.ActiveReports.TextBox();
			textBox9 = new DataDynamics.ActiveReports.TextBox();
			pageFooter = new DataDynamics.ActiveReports.PageFooter();
			line2 = new DataDynamics.ActiveReports.Line();
			lblAsAt = new DataDynamics.ActiveReports.Label();
			lblPage = new DataDynamics.ActiveReports.Label();
			txtPage = new DataDynamics.ActiveReports.TextBox();
			txtEmployeeName = new DataDynamics.ActiveReports.TextBox();
			txtStartDate = new DataDynamics.ActiveReports.TextBox();
			grpEmployee = new DataDynamics.ActiveReports.GroupHeader();
			groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			textBox1 = new DataDynamics.ActiveReports.TextBox();
			textBox10 = new DataDynamics.ActiveReports.TextBox();
			( (System.ComponentModel.ISupportInitialize)( label1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( lblRptTitle ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox4 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox5 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox6 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox7 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox8 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( txtEntitlement ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox2 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox3 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox9 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( lblAsAt ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( lblPage ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( txtPage ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( txtEmployeeName ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( txtStartDate ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( textBox10 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this ) ).BeginInit();
			// 
			// pageHeader
			// 
			pageHeader.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
				label1,
				lblRptTitle,
				textBox4,
				textBox5,
				textBox6,
				textBox7,
				textBox8,
				line1,
				textBox1} );
			pageHeader.Height = 1.573583F;
			pageHeader.Name = "pageHeader";
			// 
			// label1
			// 
			label1.Height = 0.636F;
			label1.HyperLink = null;
			label1.Left = 0.228F;
			label1.Name = "label1";
			label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			label1.Text = "text";
			label1.Top = 0.458F;
			label1.Width = 5.677F;
			// 
			// lblRptTitle
			// 
			lblRptTitle.Height = 0.3125F;
			lblRptTitle.HyperLink = null;
			lblRptTitle.Left = 0.062F;
			lblRptTitle.Name = "lblRptTitle";
			lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			lblRptTitle.Text = "Leave Balance";
			lblRptTitle.Top = 0.062F;
			lblRptTitle.Width = 5.041F;
			// 
			// textBox4
			// 
			textBox4.Height = 0.2F;
			textBox4.Left = 1.624F;
			textBox4.Name = "textBox4";
			textBox4.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; ddo-char-set: 0";
			textBox4.Text = "Start Date";
			textBox4.Top = 1.094F;
			textBox4.Width = 0.9480007F;
			// 
			// textBox5
			// 
			textBox5.Height = 0.2F;
			textBox5.Left = 0.8840001F;
			textBox5.Name = "textBox5";
			textBox5.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; ddo-char-set: 0";
			textBox5.Text = "Entitlement";
			textBox5.Top = 1.294F;
			textBox5.Width = 1.688001F;
			// 
			// textBox6
			// 
			textBox6.Height = 0.2F;
			textBox6.Left = 2.572F;
			textBox6.Name = "textBox6";
			textBox6.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			textBox6.Text = "Accrued";
			textBox6.Top = 1.294F;
			textBox6.Width = 0.7400003F;
			// 
			// textBox7
			// 
			textBox7.Height = 0.2F;
			textBox7.Left = 3.312F;
			textBox7.Name = "textBox7";
			textBox7.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			textBox7.Text = "Taken";
			textBox7.Top = 1.294F;
			textBox7.Width = 0.677F;
			// 
			// textBox8
			// 
			textBox8.Height = 0.2F;
			textBox8.Left = 3.989F;
			textBox8.Name = "textBox8";
			textBox8.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			textBox8.Text = "Adjustments";
			textBox8.Top = 1.294F;
			textBox8.Width = 0.9779997F;
			// 
			// line1
			// 
			line1.Height = 0F;
			line1.Left = 0.06200001F;
			line1.LineWeight = 1F;
			line1.Name = "line1";
			line1.Top = 1.534F;
			line1.Width = 5.844F;
			line1.X1 = 0.06200001F;
			line1.X2 = 5.906F;
			line1.Y1 = 1.534F;
			line1.Y2 = 1.534F;
			// 
			// detail
			// 
			detail.ColumnSpacing = 0F;
			detail.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
				txtEntitlement,
				textBox2,
				textBox3,
				textBox9,
				textBox10} );
			detail.Height = 0.3125F;
			detail.Name = "detail";
			// 
			// txtEntitlement
			// 
			txtEntitlement.DataField = "Entitlement";
			txtEntitlement.Height = 0.2F;
			txtEntitlement.Left = 0.8840001F;
			txtEntitlement.Name = "txtEntitlement";
			txtEntitlement.Style = "font-family: Tahoma; font-size: 9pt; ddo-char-set: 0";
			txtEntitlement.Text = null;
			txtEntitlement.Top = 0.064F;
			txtEntitlement.Width = 1.688F;
			// 
			// textBox2
			// 
			textBox2.DataField = "Accrued";
			textBox2.Height = 0.2F;
			textBox2.Left = 2.572F;
			textBox2.Name = "textBox2";
			textBox2.OutputFormat = resources.GetString( "textBox2.OutputFormat" );
			textBox2.Style = "font-family: Tahoma; font-size: 9pt; text-align: right; ddo-char-set: 0";
			textBox2.Text = null;
			textBox2.Top = 0.064F;
			textBox2.Width = 0.7400003F;
			// 
			// textBox3
			// 
			textBox3.DataField = "Taken";
			textBox3.Height = 0.2F;
			textBox3.Left = 3.312F;
			textBox3.Name = "textBox3";
			textBox3.OutputFormat = resources.GetString( "textBox3.OutputFormat" );
			textBox3.Style = "font-family: Tahoma; font-size: 9pt; text-align: right; ddo-char-set: 0";
			textBox3.Text = null;
			textBox3.Top = 0.064F;
			textBox3.Width = 0.7399998F;
			// 
			// textBox9
			// 
			textBox9.DataField = "Adjusted";
			textBox9.Height = 0.2F;
			textBox9.Left = 4.052F;
			textBox9.Name = "textBox9";
			textBox9.OutputFormat = resources.GetString( "textBox9.OutputFormat" );
			textBox9.Style = "font-family: Tahoma; font-size: 9pt; text-align: right; ddo-char-set: 0";
			textBox9.Text = null;
			textBox9.Top = 0.064F;
			textBox9.Width = 0.915F;
			// 
			// pageFooter
			// 
			pageFooter.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
				line2,
				lblAsAt,
				lblPage,
				txtPage} );
			pageFooter.Height = 0.3125F;
			pageFooter.Name = "pageFooter";
			pageFooter.Format += new System.EventHandler( pageFooter_Format );
			// 
			// line2
			// 
			line2.Height = 0F;
			line2.Left = 0F;
			line2.LineWeight = 1F;
			line2.Name = "line2";
			line2.Top = 0F;
			line2.Width = 7.150001F;
			line2.X1 = 0F;
			line2.X2 = 7.150001F;
			line2.Y1 = 0F;
			line2.Y2 = 0F;
			// 
			// lblAsAt
			// 
			lblAsAt.Height = 0.157F;
			lblAsAt.HyperLink = null;
			lblAsAt.Left = 0.062F;
			lblAsAt.Name = "lblAsAt";
			lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			lblAsAt.Text = "As at";
			lblAsAt.Top = 0.063F;
			lblAsAt.Width = 4.905F;
			// 
			// lblPage
			// 
			lblPage.Height = 0.157F;
			lblPage.HyperLink = null;
			lblPage.Left = 4.967F;
			lblPage.Name = "lblPage";
			lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			lblPage.Text = "Page";
			lblPage.Top = 0.063F;
			lblPage.Width = 0.375F;
			// 
			// txtPage
			// 
			txtPage.DataField = "total";
			txtPage.Height = 0.157F;
			txtPage.Left = 5.342F;
			txtPage.Name = "txtPage";
			txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			txtPage.Text = "pageNo";
			txtPage.Top = 0.063F;
			txtPage.Width = 0.5625F;
			// 
			// txtEmployeeName
			// 
			txtEmployeeName.DataField = "EmployeeName";
			txtEmployeeName.Height = 0.2F;
			txtEmployeeName.Left = 0.062F;
			txtEmployeeName.Name = "txtEmployeeName";
			txtEmployeeName.Style = "font-family: Tahoma; font-size: 9pt; text-align: left; ddo-char-set: 0";
			txtEmployeeName.Text = "textBox1";
			txtEmployeeName.Top = 0.05F;
			txtEmployeeName.Width = 1.562F;
			// 
			// txtStartDate
			// 
			txtStartDate.DataField = "StartDate";
			txtStartDate.Height = 0.2F;
			txtStartDate.Left = 1.624F;
			txtStartDate.Name = "txtStartDate";
			txtStartDate.OutputFormat = resources.GetString( "txtStartDate.OutputFormat" );
			txtStartDate.Style = "font-family: Tahoma; font-size: 9pt; ddo-char-set: 0";
			txtStartDate.Text = null;
			txtStartDate.Top = 0.05F;
			txtStartDate.Width = 1.218F;
			// 
			// grpEmployee
			// 
			grpEmployee.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
				txtEmployeeName,
				txtStartDate} );
			grpEmployee.DataField = "EmployeeName";
			grpEmployee.Height = 0.3020833F;
			grpEmployee.Name = "grpEmployee";
			// 
			// groupFooter2
			// 
			groupFooter2.Height = 0F;
			groupFooter2.Name = "groupFooter2";
			// 
			// textBox1
			// 
			textBox1.Height = 0.2F;
			textBox1.Left = 4.967F;
			textBox1.Name = "textBox1";
			textBox1.Style = "font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			textBox1.Text = "Balance";
			textBox1.Top = 1.294F;
			textBox1.Width = 0.8010001F;
			// 
			// textBox10
			// 
			textBox10.DataField = "Balance";
			textBox10.Height = 0.2F;
			textBox10.Left = 4.967F;
			textBox10.Name = "textBox10";
			textBox10.OutputFormat = resources.GetString( "textBox10.OutputFormat" );
			textBox10.Style = "font-family: Tahoma; font-size: 9pt; text-align: right; ddo-char-set: 0";
			textBox10.Text = null;
			textBox10.Top = 0.064F;
			textBox10.Width = 0.8010001F;
			// 
			// LeaveBalanceReport
			// 
			MasterReport = false;
			PageSettings.DefaultPaperSize = false;
			PageSettings.PaperHeight = 11.69291F;
			PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			PageSettings.PaperWidth = 8.267716F;
			PrintWidth = 6.041085F;
			Sections.Add( pageHeader );
			Sections.Add( grpEmployee );
			Sections.Add( detail );
			Sections.Add( groupFooter2 );
			Sections.Add( pageFooter );
			StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal" ) );
			StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 16pt; font-weight: bold", "Heading1", "Normal" ) );
			StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal" ) );
			StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 13pt; font-weight: bold", "Heading3", "Normal" ) );
			ReportStart += new System.EventHandler( LeaveBalanceReport_ReportStart );
			PageStart += new System.EventHandler( LeaveBalanceReport_PageStart );
			( (System.ComponentModel.ISupportInitialize)( label1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( lblRptTitle ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox4 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox5 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox6 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox7 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox8 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( txtEntitlement ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox2 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox3 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox9 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( lblAsAt ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( lblPage ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( txtPage ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( txtEmployeeName ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( txtStartDate ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( textBox10 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this ) ).EndInit();
		}
		#endregion

	}
}
