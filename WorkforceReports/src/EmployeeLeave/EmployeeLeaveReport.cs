/*
 * Renders the employee leave listing from the rpt_Leave stored procedure, grouped under each
 * employee. ReportStart turns the model's parameters into SQL literals, builds the exec string and
 * assigns it as the data source. The rendering engine then drives the sections laid out in
 * InitializeComponent. PageStart fills the explanation label on each page, the page footer stamps
 * the standard footer text, and NoData cancels the run when the query returns no rows.
 */
using System ;
using System.Data;
using System.Resources ;
using RENDALOR.Configuration ;
using RENDALOR.Database.Core ;

using Workforce.Reports.Core;
using ReportModel;
using log4net;
using Workforce.LorlaTor.Core ;
using Workforce.LorlaTor.Services ;
using Workforce.LorlaTor.Services.Interfaces ;
using Workforce.Services.Core ;
using DataDynamics.ActiveReports ;
using DataDynamics.ActiveReports.Document ;
using System.Collections.Generic;
using System.Collections;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core.Lookups;
namespace Workforce.Reports.EmployeeLeave
{
	public class EmployeeLeaveReport : DataDynamics.ActiveReports.ActiveReport
	{
		private static readonly ILog log = LogManager.GetLogger( typeof( EmployeeLeaveReport ) );
		/// <summary>
		/// The report model passed to the constructor; every handler reads its ReportParameters
		/// when its event fires.
		/// </summary>
		Report m_report;
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		private DataDynamics.ActiveReports.Label lblRptTitle;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.Label lblDateAbsemt;
		private DataDynamics.ActiveReports.Label lblDescription;
		private DataDynamics.ActiveReports.Label lblApplicArea;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.TextBox txtFullName;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox txtRdDate;
		private DataDynamics.ActiveReports.TextBox txtDescription;
		private DataDynamics.ActiveReports.TextBox txtApplicableArea;
		private DataDynamics.ActiveReports.Label lblAsAt;
		private DataDynamics.ActiveReports.TextBox txtPage;
		private DataDynamics.ActiveReports.Label lblPage;
		private DataDynamics.ActiveReports.Line line2;

		/// <summary>
		/// InitializeComponent wires the handlers before m_report is assigned, so this is fine only
		/// because no report event can fire inside the constructor.
		/// </summary>
		public EmployeeLeaveReport( Report report )
		{
			InitializeComponent();
			m_report = report;
		}

		/// <summary>
		/// The date literals default to the bare word null so that rpt_Leave receives SQL NULL for
		/// them. Exactly one date form is filled, chosen in this order: a defined RangeBegin sets
		/// both range ends, otherwise a defined OnDate, otherwise Weekending.
		/// </summary>
		private void EmployeeLeaveReport_ReportStart( object sender, System.EventArgs e )
		{
			string date = "null";
			string ondate = "null";
			string rangebegin = "null";
			string rangeend = "null";
			if( m_report.ReportParameters.IsDefined( DefaultParameters.RangeBegin ) )
			{
				rangebegin = ReportFunctions.GetSqlDate( m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeBegin ) );
				rangeend = ReportFunctions.GetSqlDate( m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeEnd ) );
			}
			else
				if( m_report.ReportParameters.IsDefined( DefaultParameters.OnDate ) )
				{
					ondate = ReportFunctions.GetSqlDate( m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.OnDate ) );
				}
				else
				{
					date = ReportFunctions.GetSqlDate( m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.Weekending ) );
				}
			Guid selectedGroup = m_report.ReportParameters.GetValue<Guid>( DefaultParameters.GroupId );
			// Unlike the other filters, a missing employee filter sends the quoted literal '0'
			// rather than SQL null.
			string empFilter = "'0'";
			if( m_report.ReportParameters.IsDefined( DefaultParameters.EmployeeFilter ) )
			{
				empFilter = StringUtilities.Quote( m_report.ReportParameters.GetObject( DefaultParameters.EmployeeFilter ).ToString() );
			}

			string areaId = "null" ;
			if( m_report.ReportParameters.IsDefined( DefaultParameters.AreaFilter ) )
			{
				areaId = StringUtilities.Quote( m_report.ReportParameters.GetObject( DefaultParameters.AreaFilter ).ToString() );
			}

			string department = "null" ;
			if( m_report.ReportParameters.IsDefined( DefaultParameters.DepartmentFilter ) )
			{
				department = StringUtilities.Quote( m_report.ReportParameters.GetObject( DefaultParameters.DepartmentFilter ).ToString() );
			}

			string employeeType = "null";
			if (m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeTypeFilter))
			{
				employeeType = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.EmployeeTypeFilter).ToString());
			}

			string dayTypes = "'5,9,15,12,3,14,4,10,8,13,1,2,7,11,6'";

			// An explicit day type filter wins. Without one, the ids of the active absence or
			// day-in-lieu types are joined and sent instead, so the literal above is always
			// overwritten before use.
			if( m_report.ReportParameters.IsDefined( DefaultParameters.DayTypeFilter ) )
			{
				dayTypes = StringUtilities.Quote( m_report.ReportParameters.GetObject( DefaultParameters.DayTypeFilter ).ToString() );
			}
			else
			{
				IDayTypeManager manager = IoC.Resolve<IDayTypeManager>();
				
				Collection<DayType> types = manager.RetrieveActiveList( DayTypeListType.AbsenceOrDayInLieu );
				
				ArrayList c = new ArrayList();
				foreach( DayType type in types )
				{
   					c.Add( type.Id.ToString() );
				}

				// All ids go as one quoted string. For example, ids a and b become the single
				// argument 'a, b', which the procedure receives as a comma-separated list.
				dayTypes = StringUtilities.Quote( String.Join( ", ", ( string[] )c.ToArray( typeof( string ) ) ) );
			}

			string sites = StringUtilities.Quote( m_report.ReportParameters.GetValue<Guid>( DefaultParameters.SiteId ).ToString() );
			Guid userId = m_report.ReportParameters.GetValue<Guid>( DefaultParameters.UserId );
			// Falls back to 0 when no payroll cycle is chosen; 0 is the Weekly value in the
			// model's option.
			int payrollCycle = m_report.ReportParameters.GetValue<int>( DefaultParameters.PayrollCycleId, 0);

			BaseDBManager man = new BaseDBManager();
			DataDynamics.ActiveReports.DataSources.SqlDBDataSource dataSource = new DataDynamics.ActiveReports.DataSources.SqlDBDataSource();

			dataSource.ConnectionString = BaseDBManager.GlobalConnectionString;
			dataSource.CommandTimeout = ReportFunctions.DefaultTimeout;
			// The thirteen placeholders must stay in the procedure's parameter order. Only the
			// filter and site values are wrapped by Quote; the date literals, the user and group
			// GUIDs and the integer cycle are inserted as built.
			dataSource.SQL = String.Format( "exec rpt_Leave {0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12}",
				empFilter, employeeType, department, areaId, date, ondate, rangebegin, rangeend, dayTypes
				, sites, ReportFunctions.GetSqlGuid( userId ),  ReportFunctions.GetSqlGuid(selectedGroup ), payrollCycle );
			log.DebugFormat( "Executing Report: {0}", dataSource.SQL );
			this.DataSource = dataSource;
		}

		private void pageFooter_Format( object sender, System.EventArgs e )
		{
			this.lblAsAt.Text = ReportFunctions.StandardFooter();
		}

		private void EmployeeLeaveReport_PageStart( object sender, System.EventArgs e )
		{
			// Rewritten at the start of every page so each page header shows the explanation text,
			// or an empty string when none was supplied.
			label1.Text = m_report.ReportParameters.GetObject( DefaultParameters.Explanation, string.Empty ).ToString();
		}

		private void EmployeeLeaveReport_NoData( object sender, System.EventArgs e )
		{
			// Cancelling here stops the run instead of producing pages that contain only headers.
			this.Cancel();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sections are added in the order page header, group header, detail, group footer and page
		/// footer. The group header breaks on EId, so rows for one employee must arrive together.
		/// Detail fields bind to the rddate, leaveComments and areaName columns, and the group
		/// header binds to FullName.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeLeaveReport));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblRptTitle = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.line1 = new DataDynamics.ActiveReports.Line();
            this.lblDateAbsemt = new DataDynamics.ActiveReports.Label();
            this.lblDescription = new DataDynamics.ActiveReports.Label();
            this.lblApplicArea = new DataDynamics.ActiveReports.Label();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtRdDate = new DataDynamics.ActiveReports.TextBox();
            this.txtDescription = new DataDynamics.ActiveReports.TextBox();
            this.txtApplicableArea = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.lblAsAt = new DataDynamics.ActiveReports.Label();
            this.txtPage = new DataDynamics.ActiveReports.TextBox();
            this.lblPage = new DataDynamics.ActiveReports.Label();
            this.line2 = new DataDynamics.ActiveReports.Line();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.txtFullName = new DataDynamics.ActiveReports.TextBox();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateAbsemt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplicArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRdDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicableArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblRptTitle,
            this.label1,
            this.line1,
            this.lblDateAbsemt,
            this.lblDescription,
            this.lblApplicArea});
            this.pageHeader.Height = 1.489583F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Height = 0.3125F;
            this.lblRptTitle.HyperLink = null;
            this.lblRptTitle.Left = 0F;
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.lblRptTitle.Text = "Employee Leave";
            this.lblRptTitle.Top = 0F;
            this.lblRptTitle.Width = 2.875F;
            // 
            // label1
            // 
            this.label1.Height = 0.5625F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.25F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "text";
            this.label1.Top = 0.4375F;
            this.label1.Width = 6F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 3F;
            this.line1.Name = "line1";
            this.line1.Top = 1.093307F;
            this.line1.Width = 6.75F;
            this.line1.X1 = 0F;
            this.line1.X2 = 6.75F;
            this.line1.Y1 = 1.093307F;
            this.line1.Y2 = 1.093307F;
            // 
            // lblDateAbsemt
            // 
            this.lblDateAbsemt.Height = 0.1979167F;
            this.lblDateAbsemt.HyperLink = null;
            this.lblDateAbsemt.Left = 0.1875F;
            this.lblDateAbsemt.Name = "lblDateAbsemt";
            this.lblDateAbsemt.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.lblDateAbsemt.Text = "Date Absent";
            this.lblDateAbsemt.Top = 1.25F;
            this.lblDateAbsemt.Width = 1F;
            // 
            // lblDescription
            // 
            this.lblDescription.Height = 0.1979167F;
            this.lblDescription.HyperLink = null;
            this.lblDescription.Left = 2.062598F;
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.lblDescription.Text = "Description";
            this.lblDescription.Top = 1.25F;
            this.lblDescription.Width = 1F;
            // 
            // lblApplicArea
            // 
            this.lblApplicArea.Height = 0.1875F;
            this.lblApplicArea.HyperLink = null;
            this.lblApplicArea.Left = 5.281102F;
            this.lblApplicArea.Name = "lblApplicArea";
            this.lblApplicArea.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.lblApplicArea.Text = "Applicable Area";
            this.lblApplicArea.Top = 1.25F;
            this.lblApplicArea.Width = 1.343898F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtRdDate,
            this.txtDescription,
            this.txtApplicableArea});
            this.detail.Height = 0.2291666F;
            this.detail.Name = "detail";
            // 
            // txtRdDate
            // 
            this.txtRdDate.DataField = "rddate";
            this.txtRdDate.Height = 0.1875F;
            this.txtRdDate.Left = 0.1874016F;
            this.txtRdDate.Name = "txtRdDate";
            this.txtRdDate.OutputFormat = resources.GetString("txtRdDate.OutputFormat");
            this.txtRdDate.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
            this.txtRdDate.Text = null;
            this.txtRdDate.Top = 0F;
            this.txtRdDate.Width = 1.750098F;
            // 
            // txtDescription
            // 
            this.txtDescription.DataField = "leaveComments";
            this.txtDescription.Height = 0.1875F;
            this.txtDescription.Left = 2.062598F;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.OutputFormat = resources.GetString("txtDescription.OutputFormat");
            this.txtDescription.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
            this.txtDescription.Text = null;
            this.txtDescription.Top = 0F;
            this.txtDescription.Width = 3.155905F;
            // 
            // txtApplicableArea
            // 
            this.txtApplicableArea.DataField = "areaName";
            this.txtApplicableArea.Height = 0.1875F;
            this.txtApplicableArea.Left = 5.281102F;
            this.txtApplicableArea.Name = "txtApplicableArea";
            this.txtApplicableArea.OutputFormat = resources.GetString("txtApplicableArea.OutputFormat");
            this.txtApplicableArea.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
            this.txtApplicableArea.Text = null;
            this.txtApplicableArea.Top = 0F;
            this.txtApplicableArea.Width = 1.406398F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblAsAt,
            this.txtPage,
            this.lblPage,
            this.line2});
            this.pageFooter.Height = 0.2292323F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
            // 
            // lblAsAt
            // 
            this.lblAsAt.Height = 0.1875F;
            this.lblAsAt.HyperLink = null;
            this.lblAsAt.Left = 0.1874015F;
            this.lblAsAt.Name = "lblAsAt";
            this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblAsAt.Text = "As at";
            this.lblAsAt.Top = 0.0125F;
            this.lblAsAt.Width = 5.437795F;
            // 
            // txtPage
            // 
            this.txtPage.DataField = "total";
            this.txtPage.Height = 0.1875F;
            this.txtPage.Left = 6.000197F;
            this.txtPage.Name = "txtPage";
            this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.txtPage.SummaryGroup = "groupHeader1";
            this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.txtPage.Text = "pageNo";
            this.txtPage.Top = 0.04173228F;
            this.txtPage.Width = 0.5625F;
            // 
            // lblPage
            // 
            this.lblPage.Height = 0.1875F;
            this.lblPage.HyperLink = null;
            this.lblPage.Left = 5.625197F;
            this.lblPage.Name = "lblPage";
            this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblPage.Text = "Page";
            this.lblPage.Top = 0.04173228F;
            this.lblPage.Width = 0.375F;
            // 
            // line2
            // 
            this.line2.Height = 0F;
            this.line2.Left = 0F;
            this.line2.LineWeight = 3F;
            this.line2.Name = "line2";
            this.line2.Top = 0F;
            this.line2.Width = 6.5625F;
            this.line2.X1 = 0F;
            this.line2.X2 = 6.5625F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtFullName});
            this.groupHeader1.DataField = "EId";
            this.groupHeader1.Height = 0.2604167F;
            this.groupHeader1.Name = "groupHeader1";
            // 
            // txtFullName
            // 
            this.txtFullName.DataField = "FullName";
            this.txtFullName.Height = 0.1875F;
            this.txtFullName.Left = 0.1874016F;
            this.txtFullName.Name = "txtFullName";
            this.txtFullName.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.txtFullName.Text = "FullName";
            this.txtFullName.Top = 0F;
            this.txtFullName.Width = 6.5F;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // EmployeeLeaveReport
            // 
            this.MasterReport = false;
            this.PageSettings.Margins.Left = 0.8f;
            this.PageSettings.Margins.Right = 0.5f;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.770833F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight" +
                        ": normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.EmployeeLeaveReport_ReportStart);
            this.PageStart += new System.EventHandler(this.EmployeeLeaveReport_PageStart);
            this.NoData += new System.EventHandler(this.EmployeeLeaveReport_NoData);
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateAbsemt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblApplicArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRdDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtApplicableArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFullName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
