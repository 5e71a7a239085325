/*
 * Runs the RPT_RosterCostVariance stored procedure with values from the report model and lays the
 * rows out as an A4 report grouped by Area. The constructor calls InitializeComponent, which
 * builds the layout and wires the ReportStart, PageStart, NoData and page footer Format handlers.
 * ReportStart fills a DataTable and makes it the DataSource. Detail boxes bind to its columns and
 * show actual minus scheduled variances, and the group footer subtotals each column per Area.
 * PageStart and the footer handler set per-page text, and NoData cancels an empty run.
 */
using System;
using System.ComponentModel;
using System.Resources;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;
using log4net;
using RENDALOR.Database.Core;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;

namespace Workforce.Reports.Reports.RosterCostVariance
{
	/// <summary>
	/// Report comparing scheduled and actual roster hours and costs.
	/// </summary>
	public class RosterCostVarianceReport : ActiveReport
	{
		#region Private variables

		/// <summary>
		/// Holds the parameters read in ReportStart and PageStart, so a null model fails only when
		/// the report runs.
		/// </summary>
		private ReportModel.Report mReport;
		/// <summary>
		/// Static, so every instance shares one logger; it logs the command text at debug level.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger( typeof( RosterCostVarianceReport ) );

		#endregion

		#region Designer variables

		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private Label label1;
		private Label lblRptTitle;
		private Line line1;
		private Label lblColumn1;
		private Label lblWages;
		private Label lblWageCost;
		private Label lbltarget;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label lblAsAt;
		private Label lblPage;
		private TextBox txtPage;
		private TextBox gh1;
		private TextBox detail1;
		private TextBox txtDate;
		private TextBox txtDay;
		private TextBox txtScheduledHours;
		private TextBox txtActualCost;
		private TextBox txtActualHours;
		private TextBox txtScheduledCost;
		private TextBox txtVarHours;
		private TextBox txtVarCost;
		private GroupHeader groupHeader1;
		private GroupFooter groupFooter1;
		private TextBox txtTotalSchedHours;
		private TextBox txtTotalSchedCost;
		private TextBox txtTotalActHours;
		private TextBox txtTotalActCost;
		private Label label7;
		private TextBox textBox1;
		private TextBox txtTotalVarHours;
		private TextBox txtTotalVarCost;

		#endregion

		/// <summary>
		/// The report model supplies every query parameter read in ReportStart, so it must be set
		/// before the report runs.
		/// </summary>
		public RosterCostVarianceReport( ReportModel.Report report )
		{
			// The handlers wired here fire only once the report runs, after mReport has been
			// assigned below.
			InitializeComponent();

			mReport = report;
		}

		/// <summary>
		/// Runs once before rendering; the DataTable must be assigned here because group and
		/// subtotal fields bind to its columns by name, such as "Area" and "Schedule Hours".
		/// </summary>
		private void RosterCostVarianceReport_ReportStart( object sender, EventArgs e )
		{
			BaseDBManager lDBManager = new BaseDBManager();

			// Create data source
			DateTime weekEnding = mReport.ReportParameters.GetValue<DateTime>( DefaultParameters.Weekending ).Date;

			Guid groupId = mReport.ReportParameters.GetValue<Guid>( DefaultParameters.GroupId );

			// DBNull.Value, not null, is what tells SqlClient to send SQL NULL; a plain null
			// parameter value would be left out and the procedure call would fail.
			object employeeFilter = DBNull.Value;
			// The filter value is passed through ToString, so the procedure receives text whatever
			// type the parameter holds.
			if ( mReport.ReportParameters.IsDefined( DefaultParameters.EmployeeFilter ) )
				employeeFilter = mReport.ReportParameters.GetObject( DefaultParameters.EmployeeFilter ).ToString();

			object departmentFilter = DBNull.Value;
			if ( mReport.ReportParameters.IsDefined( DefaultParameters.DepartmentFilter ) )
				departmentFilter = mReport.ReportParameters.GetObject( DefaultParameters.DepartmentFilter ).ToString();

			object areaFilter = DBNull.Value;
			if ( mReport.ReportParameters.IsDefined( DefaultParameters.AreaFilter ) )
				areaFilter = mReport.ReportParameters.GetObject( DefaultParameters.AreaFilter ).ToString();

			// Site and user are read without an IsDefined check, unlike the three filters above.
			Guid siteId = mReport.ReportParameters.GetValue<Guid>( DefaultParameters.SiteId );
			Guid userId = mReport.ReportParameters.GetValue<Guid>( DefaultParameters.UserId );

			object sortBy = mReport.ReportParameters.GetObject( DefaultParameters.SortByField );
			// Enum values are sent by name, not by their numeric value, so the procedure receives
			// text such as the member name.
			if ( sortBy is Enum )
				sortBy = sortBy.ToString();

			// The table stays empty when the procedure returns no rows, and that leads to the
			// NoData handler.
			System.Data.DataTable table = new System.Data.DataTable();
			// The connection opens and closes inside adapter.Fill; disposing the connection and
			// command here releases them even when the procedure throws.
			using ( System.Data.SqlClient.SqlConnection connection = new System.Data.SqlClient.SqlConnection( BaseDBManager.GlobalConnectionString ) )
			using ( System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand( @"exec RPT_RosterCostVariance @EmployeeFilter,@DepartmentFilter,@AreaFilter,@Weekending,@UserId,@SiteId,@SortBy", connection ) )
			{
				command.CommandTimeout = ReportFunctions.DefaultTimeout;
				command.Parameters.AddWithValue( "@EmployeeFilter", employeeFilter );
				command.Parameters.AddWithValue( "@DepartmentFilter", departmentFilter );
				command.Parameters.AddWithValue( "@AreaFilter", areaFilter );
				// weekEnding had its time part removed with .Date, so a value of 14:30 on a given
				// day is sent as midnight of that day.
				command.Parameters.AddWithValue( "@Weekending", weekEnding );
				command.Parameters.AddWithValue( "@UserId", userId );
				command.Parameters.AddWithValue( "@SiteId", siteId );
				// The sort parameter may be undefined and come back null, so it falls back to
				// DBNull.Value like the filters.
				command.Parameters.AddWithValue( "@SortBy", sortBy ?? DBNull.Value );

				// Only the command text is logged, not the parameter values.
				log.DebugFormat( "Executing Report: {0}", command.CommandText );

				using ( System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter( command ) )
				{
					adapter.Fill( table );
				}
			}

			this.DataSource = table;
		}

		private void pageFooter_Format( object sender, EventArgs e )
		{
			// Replaces the designer placeholder "As at" each time a page footer is formatted.
			lblAsAt.Text = ReportFunctions.StandardFooter();
		}

		/// <summary>
		/// The explanation is set on every page start so each page header repeats it; when the
		/// parameter is absent the label is left blank.
		/// </summary>
		private void RosterCostVarianceReport_PageStart( object sender, EventArgs e )
		{
			// GetObject falls back to string.Empty, so ToString has a value to work on when the
			// parameter is missing.
			label1.Text = mReport.ReportParameters.GetObject( DefaultParameters.Explanation, string.Empty ).ToString();
		}

		/// <summary>
		/// With no rows the report is cancelled rather than printed as an empty page.
		/// </summary>
		private void RosterCostVarianceReport_NoData( object sender, EventArgs e )
		{
			this.Cancel();
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{}

			base.Dispose( disposing );
		}
		/// <summary>
		/// Sections print in the order added near the end: page header, Area group header, detail,
		/// group footer, page footer. The group header breaks whenever Area changes, so rows must
		/// arrive ordered by Area or one area splits into several groups. Footer subtotals name
		/// "groupHeader1" in SummaryGroup, so renaming that section breaks them. Variance boxes are
		/// expressions: actual 38.5 hours against scheduled 40 shows -1.5. Their subtotals add up
		/// the per-row differences, which equals the difference of the column subtotals.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RosterCostVarianceReport));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.lblRptTitle = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.lblColumn1 = new DataDynamics.ActiveReports.Label();
			this.lblWages = new DataDynamics.ActiveReports.Label();
			this.lblWageCost = new DataDynamics.ActiveReports.Label();
			this.lbltarget = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.detail1 = new DataDynamics.ActiveReports.TextBox();
			this.txtDate = new DataDynamics.ActiveReports.TextBox();
			this.txtDay = new DataDynamics.ActiveReports.TextBox();
			this.txtScheduledHours = new DataDynamics.ActiveReports.TextBox();
			this.txtActualCost = new DataDynamics.ActiveReports.TextBox();
			this.txtActualHours = new DataDynamics.ActiveReports.TextBox();
			this.txtScheduledCost = new DataDynamics.ActiveReports.TextBox();
			this.txtVarHours = new DataDynamics.ActiveReports.TextBox();
			this.txtVarCost = new DataDynamics.ActiveReports.TextBox();
			this.gh1 = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.lblAsAt = new DataDynamics.ActiveReports.Label();
			this.lblPage = new DataDynamics.ActiveReports.Label();
			this.txtPage = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.txtTotalSchedHours = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalSchedCost = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActHours = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalActCost = new DataDynamics.ActiveReports.TextBox();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalVarHours = new DataDynamics.ActiveReports.TextBox();
			this.txtTotalVarCost = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblColumn1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWages)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbltarget)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detail1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDay)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduledHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduledCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVarHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVarCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gh1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSchedHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSchedCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVarHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVarCost)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.lblRptTitle,
            this.line1,
            this.lblColumn1,
            this.lblWages,
            this.lblWageCost,
            this.lbltarget,
            this.label2,
            this.label3,
            this.label4,
            this.label5,
            this.label6});
			this.pageHeader.Height = 1.34375F;
			this.pageHeader.Name = "pageHeader";
			// 
			// label1
			// 
			this.label1.Height = 0.499F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.058F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label1.Text = "text";
			this.label1.Top = 0.312F;
			this.label1.Width = 7.284F;
			// 
			// lblRptTitle
			// 
			this.lblRptTitle.Height = 0.3125F;
			this.lblRptTitle.HyperLink = null;
			this.lblRptTitle.Left = 0.03699999F;
			this.lblRptTitle.Name = "lblRptTitle";
			this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			this.lblRptTitle.Text = "Roster Cost Variance";
			this.lblRptTitle.Top = 0F;
			this.lblRptTitle.Width = 6.999F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.811F;
			this.line1.Width = 7.342F;
			this.line1.X1 = 0F;
			this.line1.X2 = 7.342F;
			this.line1.Y1 = 0.811F;
			this.line1.Y2 = 0.811F;
			// 
			// lblColumn1
			// 
			this.lblColumn1.Height = 0.2F;
			this.lblColumn1.HyperLink = null;
			this.lblColumn1.Left = 0.561F;
			this.lblColumn1.Name = "lblColumn1";
			this.lblColumn1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblColumn1.Text = "Employee";
			this.lblColumn1.Top = 0.915F;
			this.lblColumn1.Width = 1.545F;
			// 
			// lblWages
			// 
			this.lblWages.Height = 0.2F;
			this.lblWages.HyperLink = null;
			this.lblWages.Left = 2.106F;
			this.lblWages.Name = "lblWages";
			this.lblWages.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblWages.Text = "Date";
			this.lblWages.Top = 0.915F;
			this.lblWages.Width = 0.7399999F;
			// 
			// lblWageCost
			// 
			this.lblWageCost.Height = 0.2F;
			this.lblWageCost.HyperLink = null;
			this.lblWageCost.Left = 2.846F;
			this.lblWageCost.Name = "lblWageCost";
			this.lblWageCost.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lblWageCost.Text = "Day";
			this.lblWageCost.Top = 0.915F;
			this.lblWageCost.Width = 0.756F;
			// 
			// lbltarget
			// 
			this.lbltarget.Height = 0.3459999F;
			this.lbltarget.HyperLink = null;
			this.lbltarget.Left = 3.602F;
			this.lbltarget.Name = "lbltarget";
			this.lbltarget.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.lbltarget.Text = "Sched.\r\nHours";
			this.lbltarget.Top = 0.915F;
			this.lbltarget.Width = 0.5629996F;
			// 
			// label2
			// 
			this.label2.Height = 0.3459999F;
			this.label2.HyperLink = null;
			this.label2.Left = 4.165F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label2.Text = "Sched. \r\nCost";
			this.label2.Top = 0.915F;
			this.label2.Width = 0.7299999F;
			// 
			// label3
			// 
			this.label3.Height = 0.346F;
			this.label3.HyperLink = null;
			this.label3.Left = 4.895F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label3.Text = "Actual \r\nHours";
			this.label3.Top = 0.915F;
			this.label3.Width = 0.4999999F;
			// 
			// label4
			// 
			this.label4.Height = 0.3459999F;
			this.label4.HyperLink = null;
			this.label4.Left = 5.395F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Actual \r\nCost\r\n";
			this.label4.Top = 0.915F;
			this.label4.Width = 0.7239999F;
			// 
			// label5
			// 
			this.label5.Height = 0.3459999F;
			this.label5.HyperLink = null;
			this.label5.Left = 6.119F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label5.Text = "Var.\r\nHours\r\n";
			this.label5.Top = 0.915F;
			this.label5.Width = 0.4799999F;
			// 
			// label6
			// 
			this.label6.Height = 0.3459999F;
			this.label6.HyperLink = null;
			this.label6.Left = 6.618001F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label6.Text = "Var.\r\nCost";
			this.label6.Top = 0.915F;
			this.label6.Width = 0.724F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.detail1,
            this.txtDate,
            this.txtDay,
            this.txtScheduledHours,
            this.txtActualCost,
            this.txtActualHours,
            this.txtScheduledCost,
            this.txtVarHours,
            this.txtVarCost});
			this.detail.Height = 0.2791666F;
			this.detail.Name = "detail";
			// 
			// detail1
			// 
			this.detail1.DataField = "Employee";
			this.detail1.Height = 0.2F;
			this.detail1.Left = 0.561F;
			this.detail1.Name = "detail1";
			this.detail1.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.detail1.Text = null;
			this.detail1.Top = 0.03F;
			this.detail1.Width = 1.545F;
			// 
			// txtDate
			// 
			this.txtDate.DataField = "Date";
			this.txtDate.Height = 0.2F;
			this.txtDate.Left = 2.106F;
			this.txtDate.Name = "txtDate";
			this.txtDate.OutputFormat = resources.GetString("txtDate.OutputFormat");
			this.txtDate.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtDate.Text = null;
			this.txtDate.Top = 0.03F;
			this.txtDate.Width = 0.7400001F;
			// 
			// txtDay
			// 
			this.txtDay.DataField = "Day";
			this.txtDay.Height = 0.2F;
			this.txtDay.Left = 2.846F;
			this.txtDay.Name = "txtDay";
			this.txtDay.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtDay.Text = null;
			this.txtDay.Top = 0.03F;
			this.txtDay.Width = 0.756F;
			// 
			// txtScheduledHours
			// 
			this.txtScheduledHours.DataField = "Schedule Hours";
			this.txtScheduledHours.Height = 0.2F;
			this.txtScheduledHours.Left = 3.602F;
			this.txtScheduledHours.Name = "txtScheduledHours";
			this.txtScheduledHours.OutputFormat = resources.GetString("txtScheduledHours.OutputFormat");
			this.txtScheduledHours.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtScheduledHours.Text = null;
			this.txtScheduledHours.Top = 0.03F;
			this.txtScheduledHours.Width = 0.5629997F;
			// 
			// txtActualCost
			// 
			this.txtActualCost.DataField = "Actual Cost";
			this.txtActualCost.Height = 0.2F;
			this.txtActualCost.Left = 5.395F;
			this.txtActualCost.Name = "txtActualCost";
			this.txtActualCost.OutputFormat = resources.GetString("txtActualCost.OutputFormat");
			this.txtActualCost.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtActualCost.Text = null;
			this.txtActualCost.Top = 0.03F;
			this.txtActualCost.Width = 0.7239998F;
			// 
			// txtActualHours
			// 
			this.txtActualHours.DataField = "Actual Hours";
			this.txtActualHours.Height = 0.2F;
			this.txtActualHours.Left = 4.895F;
			this.txtActualHours.Name = "txtActualHours";
			this.txtActualHours.OutputFormat = resources.GetString("txtActualHours.OutputFormat");
			this.txtActualHours.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtActualHours.Text = null;
			this.txtActualHours.Top = 0.03F;
			this.txtActualHours.Width = 0.5F;
			// 
			// txtScheduledCost
			// 
			this.txtScheduledCost.DataField = "Scheduled Cost";
			this.txtScheduledCost.Height = 0.2F;
			this.txtScheduledCost.Left = 4.165F;
			this.txtScheduledCost.Name = "txtScheduledCost";
			this.txtScheduledCost.OutputFormat = resources.GetString("txtScheduledCost.OutputFormat");
			this.txtScheduledCost.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtScheduledCost.Text = null;
			this.txtScheduledCost.Top = 0.03F;
			this.txtScheduledCost.Width = 0.7300003F;
			// 
			// txtVarHours
			// 
			this.txtVarHours.DataField = "=[Actual Hours]-[Schedule Hours]";
			this.txtVarHours.Height = 0.2F;
			this.txtVarHours.Left = 6.119F;
			this.txtVarHours.Name = "txtVarHours";
			this.txtVarHours.OutputFormat = resources.GetString("txtVarHours.OutputFormat");
			this.txtVarHours.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtVarHours.Text = null;
			this.txtVarHours.Top = 0.03F;
			this.txtVarHours.Width = 0.4799998F;
			// 
			// txtVarCost
			// 
			this.txtVarCost.DataField = "=[Actual Cost]-[Scheduled Cost]";
			this.txtVarCost.Height = 0.2F;
			this.txtVarCost.Left = 6.618001F;
			this.txtVarCost.Name = "txtVarCost";
			this.txtVarCost.OutputFormat = resources.GetString("txtVarCost.OutputFormat");
			this.txtVarCost.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.txtVarCost.Text = null;
			this.txtVarCost.Top = 0.03F;
			this.txtVarCost.Width = 0.7240002F;
			// 
			// gh1
			// 
			this.gh1.DataField = "Area";
			this.gh1.Height = 0.2F;
			this.gh1.Left = 0.2540001F;
			this.gh1.Name = "gh1";
			this.gh1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.gh1.Text = null;
			this.gh1.Top = 0F;
			this.gh1.Width = 2.569F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblAsAt,
            this.lblPage,
            this.txtPage});
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 0.037F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0F;
			this.lblAsAt.Width = 6.161F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 6.431F;
			this.lblPage.Name = "lblPage";
			this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPage.Text = "Page";
			this.lblPage.Top = 0F;
			this.lblPage.Width = 0.3739996F;
			// 
			// txtPage
			// 
			this.txtPage.DataField = "total";
			this.txtPage.Height = 0.1875F;
			this.txtPage.Left = 6.817F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0F;
			this.txtPage.Width = 0.5620003F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.gh1});
			this.groupHeader1.DataField = "Area";
			this.groupHeader1.Height = 0.25F;
			this.groupHeader1.KeepTogether = true;
			this.groupHeader1.Name = "groupHeader1";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTotalSchedHours,
            this.txtTotalSchedCost,
            this.txtTotalActHours,
            this.txtTotalActCost,
            this.label7,
            this.textBox1,
            this.txtTotalVarHours,
            this.txtTotalVarCost});
			this.groupFooter1.Height = 0.4583333F;
			this.groupFooter1.Name = "groupFooter1";
			// 
			// txtTotalSchedHours
			// 
			this.txtTotalSchedHours.DataField = "Schedule Hours";
			this.txtTotalSchedHours.Height = 0.2F;
			this.txtTotalSchedHours.Left = 3.602F;
			this.txtTotalSchedHours.Name = "txtTotalSchedHours";
			this.txtTotalSchedHours.OutputFormat = resources.GetString("txtTotalSchedHours.OutputFormat");
			this.txtTotalSchedHours.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalSchedHours.SummaryGroup = "groupHeader1";
			this.txtTotalSchedHours.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSchedHours.Text = null;
			this.txtTotalSchedHours.Top = 0.05F;
			this.txtTotalSchedHours.Width = 0.5629995F;
			// 
			// txtTotalSchedCost
			// 
			this.txtTotalSchedCost.DataField = "Scheduled Cost";
			this.txtTotalSchedCost.Height = 0.2F;
			this.txtTotalSchedCost.Left = 4.165F;
			this.txtTotalSchedCost.Name = "txtTotalSchedCost";
			this.txtTotalSchedCost.OutputFormat = resources.GetString("txtTotalSchedCost.OutputFormat");
			this.txtTotalSchedCost.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalSchedCost.SummaryGroup = "groupHeader1";
			this.txtTotalSchedCost.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalSchedCost.Text = null;
			this.txtTotalSchedCost.Top = 0.05F;
			this.txtTotalSchedCost.Width = 0.7170004F;
			// 
			// txtTotalActHours
			// 
			this.txtTotalActHours.DataField = "Actual Hours";
			this.txtTotalActHours.Height = 0.2F;
			this.txtTotalActHours.Left = 4.895F;
			this.txtTotalActHours.Name = "txtTotalActHours";
			this.txtTotalActHours.OutputFormat = resources.GetString("txtTotalActHours.OutputFormat");
			this.txtTotalActHours.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalActHours.SummaryGroup = "groupHeader1";
			this.txtTotalActHours.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalActHours.Text = null;
			this.txtTotalActHours.Top = 0.05F;
			this.txtTotalActHours.Width = 0.5F;
			// 
			// txtTotalActCost
			// 
			this.txtTotalActCost.DataField = "Actual Cost";
			this.txtTotalActCost.Height = 0.2F;
			this.txtTotalActCost.Left = 5.395F;
			this.txtTotalActCost.Name = "txtTotalActCost";
			this.txtTotalActCost.OutputFormat = resources.GetString("txtTotalActCost.OutputFormat");
			this.txtTotalActCost.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalActCost.SummaryGroup = "groupHeader1";
			this.txtTotalActCost.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalActCost.Text = null;
			this.txtTotalActCost.Top = 0.05F;
			this.txtTotalActCost.Width = 0.724F;
			// 
			// label7
			// 
			this.label7.Height = 0.2F;
			this.label7.HyperLink = null;
			this.label7.Left = 0.561F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label7.Text = "Totals for:";
			this.label7.Top = 0.05F;
			this.label7.Width = 0.8199999F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "Area";
			this.textBox1.Height = 0.2F;
			this.textBox1.Left = 1.381F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; vertical-align: middle" +
				"; ddo-char-set: 0";
			this.textBox1.Text = null;
			this.textBox1.Top = 0.05F;
			this.textBox1.Width = 1.953F;
			// 
			// txtTotalVarHours
			// 
			this.txtTotalVarHours.DataField = "=[Actual Hours]-[Schedule Hours]";
			this.txtTotalVarHours.Height = 0.2F;
			this.txtTotalVarHours.Left = 6.119001F;
			this.txtTotalVarHours.Name = "txtTotalVarHours";
			this.txtTotalVarHours.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalVarHours.SummaryGroup = "groupHeader1";
			this.txtTotalVarHours.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVarHours.Top = 0.05F;
			this.txtTotalVarHours.Width = 0.4989996F;
			// 
			// txtTotalVarCost
			// 
			this.txtTotalVarCost.DataField = "=[Actual Cost]-[Scheduled Cost]";
			this.txtTotalVarCost.Height = 0.2F;
			this.txtTotalVarCost.Left = 6.618001F;
			this.txtTotalVarCost.Name = "txtTotalVarCost";
			this.txtTotalVarCost.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.txtTotalVarCost.SummaryGroup = "groupHeader1";
			this.txtTotalVarCost.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
			this.txtTotalVarCost.Top = 0.05F;
			this.txtTotalVarCost.Width = 0.6570001F;
			// 
			// RosterCostVarianceReport
			// 
			this.MasterReport = false;
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Left = 0.2F;
			this.PageSettings.Margins.Right = 0.2F;
			this.PageSettings.PaperHeight = 11.69291F;
			this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.267716F;
			this.PrintWidth = 7.618001F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
						"; font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: i" +
						"talic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.RosterCostVarianceReport_ReportStart);
			this.PageStart += new System.EventHandler(this.RosterCostVarianceReport_PageStart);
			this.NoData += new System.EventHandler(this.RosterCostVarianceReport_NoData);
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblColumn1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWages)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblWageCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbltarget)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detail1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtDay)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduledHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtActualHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtScheduledCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVarHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtVarCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gh1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSchedHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalSchedCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalActCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVarHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTotalVarCost)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
