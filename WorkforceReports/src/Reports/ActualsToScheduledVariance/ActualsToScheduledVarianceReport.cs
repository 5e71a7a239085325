/*
 * Produces a landscape shift report that sets each scheduled shift beside the actual one and their
 * variance, grouped by employee and, on request, by area. The constructor keeps the caller's
 * Report. ReportStart reads its parameters, switches the area group on or off, and builds a
 * stored-procedure call that becomes the report's SqlDBDataSource. If that call returns no rows,
 * NoData cancels the report. Otherwise the Format handlers rewrite display text as sections print:
 * detail rows hide repeated dates, turn minute counts into durations and mark paid breaks, and
 * each footer formats its own subtotals. The detail and employee-header handlers share
 * m_currentDate to track which date was last printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using ReportModel;
using Workforce.Reports.Core;
using log4net;
using Workforce.LorlaTor.Core;
using DataDynamics.ActiveReports.DataSources;
using RENDALOR.Database.Core;

namespace Workforce.Reports.Reports.ActualsToScheduledVariance
{
    /// <summary>
    /// Summary description for ActualsToScheduledVarianceReport.
    /// </summary>
    public class ActualsToScheduledVarianceReport : ActiveReport
    {
        /// <summary>
        /// A single logger is shared by every instance. It records the exact statement sent to the
        /// database.
        /// </summary>
        private static readonly ILog         log = LogManager.GetLogger(typeof( ActualsToScheduledVarianceReport ) );
        /// <summary>
        /// This holds the parameter source. It is set once by the constructor and read only in
        /// ReportStart.
        /// </summary>
        private              Report          m_report;
        /// <summary>
        /// This is the last date printed in the date column, or DateTime.MinValue at the start of
        /// each employee. detail_Format reads and updates it, and employeeGroupHeader_Format resets
        /// it.
        /// </summary>
        private              DateTime        m_currentDate;

        /// <summary>
        /// The report parameters are kept here for ReportStart, which reads every filter and date
        /// from them.
        /// </summary>
        public ActualsToScheduledVarianceReport(Report report)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            m_report = report;
        }

        /// <summary>
        /// The handler is attached to the NoData event in InitializeComponent. It runs only after
        /// the statement built in ReportStart has returned an empty result.
        /// </summary>
        private void ActualsToScheduledVarianceReport_NoData( object sender, EventArgs e )
        {
            // Cancelling when the query returns no rows stops an empty report from being produced.
            Cancel();
        }

        /// <summary>
        /// The handler is attached to ReportStart, which fires before any rows are fetched. The
        /// grouping switch and the data source must both be settled here, because nothing later
        /// changes the statement.
        /// </summary>
        private void ActualsToScheduledVarianceReport_ReportStart( object sender, EventArgs e )
        {
            // The explanation parameter is optional, and an empty string is used when it is
            // missing.
            lblExplanation.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
            // Every date that is not supplied defaults to DateTime.MinValue and is handed to
            // GetSqlDate like any other date.
            DateTime weekEnding = m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.Weekending, DateTime.MinValue );
            DateTime onDate = m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.OnDate, DateTime.MinValue );
            DateTime rangeBegin = m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeBegin, DateTime.MinValue );
            DateTime rangeEnd = m_report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeEnd, DateTime.MinValue );
            // The user id is read with no fallback and goes to the procedure as the ninth argument
            // through GetSqlGuid.
            Guid userId = m_report.ReportParameters.GetValue<Guid>( DefaultParameters.UserId );

            // The area header and footer are hidden first and shown again only when a grouping is
            // requested, so the default layout groups by employee alone.
            SuppressAreaGroup();

            // When a filter is not defined, the unquoted word NULL is placed in the statement so
            // the procedure receives a SQL null. A defined filter is quoted instead.
            string EmployeeFilter = "NULL";
            if(m_report.ReportParameters.IsDefined( DefaultParameters.EmployeeFilter ) )
                EmployeeFilter = m_report.ReportParameters.GetObject( DefaultParameters.EmployeeFilter ).ToString().Quote();

            string AreaFilter = "NULL";
            if( m_report.ReportParameters.IsDefined( DefaultParameters.AreaFilter ) )
            {
                // Example: if only the area filter is defined, the first four arguments come out
                // as NULL, the quoted area text, NULL, NULL.
                AreaFilter = m_report.ReportParameters.GetObject( DefaultParameters.AreaFilter ).ToString().Quote();
            }

            string DepartmentFilter = "NULL";
            if( m_report.ReportParameters.IsDefined( DefaultParameters.DepartmentFilter ) )
            {
                DepartmentFilter = m_report.ReportParameters.GetObject( DefaultParameters.DepartmentFilter ).ToString().Quote();
            }

            string SecurityUserFilter = "NULL";
            if( m_report.ReportParameters.IsDefined( DefaultParameters.SecurityUserFilter ) )
            {
                SecurityUserFilter = m_report.ReportParameters.GetObject( DefaultParameters.SecurityUserFilter ).ToString().Quote();
            }

            // A missing value counts as 0, meaning no area grouping. The same number is also
            // passed to the procedure as its last argument.
            int groupByField = Convert.ToInt32( m_report.ReportParameters.GetObject( DefaultParameters.GroupByField, 0 ) );
            // Any non-zero value, including a negative one, turns the area grouping on. Example: a
            // value of 2 shows the area header and footer, and 2 is also sent as the procedure's
            // tenth argument.
            if( groupByField != 0 )
            {
                // This call comes after SuppressAreaGroup, so the visibility it sets is the one
                // that lasts for the run.
                ShowAreaGroup();
            }

            // Create DB connection
            BaseDBManager manager = new BaseDBManager();

            // Create datasource
            SqlDBDataSource ds = new SqlDBDataSource();
            // The connection string comes from the static BaseDBManager.GlobalConnectionString.
            // The statement is only assigned in ReportStart; it runs when the report fetches its
            // data.
            ds.ConnectionString = BaseDBManager.GlobalConnectionString;
            // The shared default timeout is used so that a long query is not cut off sooner than
            // in the other reports.
            ds.CommandTimeout = ReportFunctions.DefaultTimeout;
            // The arguments are positional, so their order must match the procedure's parameter
            // list: four filters, four dates, the user id, then the grouping flag.
            ds.SQL = string.Format( "exec RPT_ActualsToScheduledVariance {0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}",
                EmployeeFilter,
                AreaFilter,
                DepartmentFilter,
                SecurityUserFilter,
                ReportFunctions.GetSqlDate( weekEnding ),
                ReportFunctions.GetSqlDate( onDate ),
                ReportFunctions.GetSqlDate( rangeBegin ),
                ReportFunctions.GetSqlDate( rangeEnd ),
                ReportFunctions.GetSqlGuid( userId ),
                groupByField );

            // The full command text is logged, which makes it possible to run the same call by
            // hand when output looks wrong.
            log.DebugFormat( "Executing Report: {0}", ds.SQL );

            // Use datasource
            this.DataSource = ds;
        }



        /// <summary>
        /// Header and footer are switched together so the area subtotals never appear without their
        /// heading, or the heading without its totals.
        /// </summary>
        private void ShowAreaGroup()
        {
            areaGroupFooter.Visible = true;
            areaGroupHeader.Visible = true;
            // Setting DataField is what makes the header break whenever the Area column changes.
            // The area subtotal boxes name this header as their SummaryGroup, so they restart at
            // each new area.
            areaGroupHeader.DataField = "Area";
        }

        /// <summary>
        /// The designer gives areaGroupHeader a DataField of Area, so grouping by area would be on
        /// by default. This call is what turns it off unless groupByField asks for it.
        /// </summary>
        private void SuppressAreaGroup()
        {
            areaGroupFooter.Visible = false;
            areaGroupHeader.Visible = false;
            // With an empty DataField the header no longer breaks on any column. The employee
            // group then runs straight through the whole result.
            areaGroupHeader.DataField = string.Empty;
        }

        private void detail_Format( object sender, EventArgs e )
        {
            // The value comes from the RosterDetailDate column bound to tbxDate. Only Text is
            // cleared below, so Value still holds the date on a blanked row.
            DateTime rosterDetailDate = Convert.ToDateTime( tbxDate.Value );
            // The previous row's date is cleared so each date prints once per run of rows.
            // Example: three shifts on the same day show the date on the first row only.
            if( rosterDetailDate == m_currentDate )
            {
                // Clearing Text replaces only what is printed. The box's Value stays as it was for
                // this row.
                tbxDate.Text = string.Empty;
            }
            else
            {
                // A new date is printed as usual and becomes the value later rows are compared
                // with.
                m_currentDate = rosterDetailDate;
            }
            // Durations and variances arrive as whole minutes. Only the display text is replaced,
            // so the footer subtotals and grand totals bound to the same fields still add raw
            // minutes. Example: 450 and 30 sum to 480 before formatting.
            tbxSchedShiftDuration.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxSchedShiftDuration.Value ) );
            tbxActualShiftDuration.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxActualShiftDuration.Value ) );
            tbxVarianceStartTime.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxVarianceStartTime.Value ) );
            tbxVarianceEndTime.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxVarianceEndTime.Value ) );
            tbxVarianceShiftDuration.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxVarianceShiftDuration.Value ) );

            // A paid break is shown as HH:mm with a trailing " *", which matches the legend in the
            // page footer. An unpaid break keeps the text produced by the box's own output format.
            // Each of the three scheduled and three actual slots is checked on its own.
            if( (bool)Fields[ "SchedBreakIsPaid1" ].Value )
            {
                // The cast requires every row to carry a real boolean in each IsPaid column. The
                // start and end casts also need both times present whenever the flag is true.
                tbxSchedBreakStart1.Text = ( (DateTime)Fields[ "SchedBreakStart1" ].Value ).ToString( "HH:mm" ) + " *";
                tbxSchedBreakEnd1.Text = ( (DateTime)Fields[ "SchedBreakEnd1" ].Value ).ToString( "HH:mm" ) + " *";
            }
            // The second and third slots follow the same rule. Each flag is tested on its own, so
            // a paid second break does not depend on the first.
            if( (bool)Fields[ "SchedBreakIsPaid2" ].Value )
            {
                tbxSchedBreakStart2.Text = ( (DateTime)Fields[ "SchedBreakStart2" ].Value ).ToString( "HH:mm" ) + " *";
                tbxSchedBreakEnd2.Text = ( (DateTime)Fields[ "SchedBreakEnd2" ].Value ).ToString( "HH:mm" ) + " *";
            }
            if( (bool)Fields[ "SchedBreakIsPaid3" ].Value )
            {
                tbxSchedBreakStart3.Text = ( (DateTime)Fields[ "SchedBreakStart3" ].Value ).ToString( "HH:mm" ) + " *";
                tbxSchedBreakEnd3.Text = ( (DateTime)Fields[ "SchedBreakEnd3" ].Value ).ToString( "HH:mm" ) + " *";
            }
            // Actual breaks are checked separately from scheduled ones. A break can be marked paid
            // on the actual line and unmarked on the scheduled line of the same row.
            if( (bool)Fields[ "ActualBreakIsPaid1" ].Value )
            {
                tbxActualBreakStart1.Text = ( (DateTime)Fields[ "ActualBreakStart1" ].Value ).ToString( "HH:mm" ) + " *";
                tbxActualBreakEnd1.Text = ( (DateTime)Fields[ "ActualBreakEnd1" ].Value ).ToString( "HH:mm" ) + " *";
            }
            if( (bool)Fields[ "ActualBreakIsPaid2" ].Value )
            {
                tbxActualBreakStart2.Text = ( (DateTime)Fields[ "ActualBreakStart2" ].Value ).ToString( "HH:mm" ) + " *";
                tbxActualBreakEnd2.Text = ( (DateTime)Fields[ "ActualBreakEnd2" ].Value ).ToString( "HH:mm" ) + " *";
            }
            if( (bool)Fields[ "ActualBreakIsPaid3" ].Value )
            {
                tbxActualBreakStart3.Text = ( (DateTime)Fields[ "ActualBreakStart3" ].Value ).ToString( "HH:mm" ) + " *";
                tbxActualBreakEnd3.Text = ( (DateTime)Fields[ "ActualBreakEnd3" ].Value ).ToString( "HH:mm" ) + " *";
            }
        }

        /// <summary>
        /// The employee group breaks whenever FullName changes from one row to the next. The
        /// procedure must therefore return each employee's rows together, inside their area when
        /// the area group is on, for each employee to form one group.
        /// </summary>
        private void employeeGroupHeader_Format( object sender, EventArgs e )
        {
            // Resetting here makes the first row of every employee show its date, even when the
            // last row of the previous employee had the same date. This relies on the employee
            // group header formatting before that employee's first detail row.
            m_currentDate = DateTime.MinValue;
        }

        /// <summary>
        /// These boxes are SubTotal summaries of the same minute columns, tied to
        /// employeeGroupHeader, so they restart for each employee. Example: shifts of 450 and 480
        /// minutes give 930, which is then passed to MinutesToDuration.
        /// </summary>
        private void employeeGroupFooter_Format( object sender, EventArgs e )
        {
            // The subtotal is summed in minutes over this employee's rows and only turned into a
            // duration string here, once the total is final.
            tbxEScheduledTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxEScheduledTotal.Value ) );
            tbxEActualTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxEActualTotal.Value ) );
            tbxEVarianceTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxEVarianceTotal.Value ) );
        }

        /// <summary>
        /// These subtotals are tied to areaGroupHeader, so they run across every employee in the
        /// area. Example: employees with 930 and 480 minutes give 1410 for the area.
        /// </summary>
        private void areaGroupFooter_Format( object sender, EventArgs e )
        {
            // These are area subtotals in minutes, formatted the same way as the employee and
            // report totals.
            tbxAScheduledTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxAScheduledTotal.Value ) );
            tbxAActualTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxAActualTotal.Value ) );
            tbxAVarianceTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxAVarianceTotal.Value ) );
            // This box is bound to Area, so its value is the area name and the text becomes "
            // <area> Totals:". Example: an area named Bar prints " Bar Totals:".
            tbxAreaTotals.Text = " " + tbxAreaTotals.Value.ToString() + " Totals:";
        }

        /// <summary>
        /// These GrandTotal boxes with SummaryRunning.All add up every detail row, whether or not
        /// the area group is shown.
        /// </summary>
        private void reportFooter_Format( object sender, EventArgs e )
        {
            // These are grand totals in minutes over every row, formatted once the report footer
            // is reached.
            tbxRScheduledTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxRScheduledTotal.Value ) );
            tbxRActualTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxRActualTotal.Value ) );
            tbxRVarianceTotal.Text = DateUtilities.MinutesToDuration( Convert.ToInt32( tbxRVarianceTotal.Value ) );
        }

        /// <summary>
        /// The designer text "As at" is only a placeholder. StandardFooter replaces the whole label
        /// text each time the page footer prints.
        /// </summary>
        private void pageFooter_Format( object sender, EventArgs e )
        {
            // The footer text is rebuilt on each page from the shared standard footer.
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// The disposing branch is empty, so disposal is left entirely to the ActiveReport base
        /// class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
            }
            base.Dispose( disposing );
        }

        private DataDynamics.ActiveReports.PageHeader pageHeader;
        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.PageFooter pageFooter;
        private DataDynamics.ActiveReports.ReportHeader reportHeader;
        private DataDynamics.ActiveReports.ReportFooter reportFooter;
        /// <summary>
        /// This is the outer group, placed before the employee group in the section list.
        /// ShowAreaGroup and SuppressAreaGroup switch it together with areaGroupFooter.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader areaGroupHeader;
        private DataDynamics.ActiveReports.GroupFooter areaGroupFooter;
        /// <summary>
        /// This is the inner group, keyed on FullName and always shown. Its Format event resets the
        /// date tracking.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader employeeGroupHeader;
        private DataDynamics.ActiveReports.GroupFooter employeeGroupFooter;
        private DataDynamics.ActiveReports.Label lblRptTitle;
        private DataDynamics.ActiveReports.Label lblExplanation;
        private DataDynamics.ActiveReports.Label lblAsAt;
        /// <summary>
        /// The engine fills this box through a PageCount summary. The designer text "pageNo" is
        /// never printed as it stands.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox tbxPage;
        private DataDynamics.ActiveReports.Label label1;
        private DataDynamics.ActiveReports.TextBox tbxPHDate;
        private DataDynamics.ActiveReports.TextBox tbxScheduledActualVariance;
        private DataDynamics.ActiveReports.TextBox tbxPHStartTime;
        private DataDynamics.ActiveReports.TextBox tbxPHEndTime;
        private DataDynamics.ActiveReports.TextBox tbxPHStartBreak1;
        private DataDynamics.ActiveReports.TextBox tbxPHEndBreak1;
        private DataDynamics.ActiveReports.TextBox tbxPHStartBreak2;
        private DataDynamics.ActiveReports.TextBox tbxPHEndBreak2;
        private DataDynamics.ActiveReports.TextBox tbxPHDuration;
        private DataDynamics.ActiveReports.TextBox tbxPHApprover;
        private DataDynamics.ActiveReports.TextBox tbxArea;
        private DataDynamics.ActiveReports.TextBox tbxAreaName;
        private DataDynamics.ActiveReports.TextBox tbxEmployee;
        private DataDynamics.ActiveReports.TextBox tbxEmployeeName;
        private DataDynamics.ActiveReports.TextBox tbxPHDescription;
        private DataDynamics.ActiveReports.TextBox tbxDescription;
        /// <summary>
        /// This box is bound to RosterDetailDate. detail_Format reads its Value and may blank its
        /// Text.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox tbxDate;
        private DataDynamics.ActiveReports.TextBox tbxSchedStartTime;
        private DataDynamics.ActiveReports.TextBox tbxActualEndTime;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakStart1;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakEnd1;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakStart2;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakEnd2;
        private DataDynamics.ActiveReports.TextBox tbxSchedShiftDuration;
        private DataDynamics.ActiveReports.TextBox tbxApprover;
        private DataDynamics.ActiveReports.TextBox tbxActualStartTime;
        private DataDynamics.ActiveReports.TextBox tbxSchedEndTime;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakStart1;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakEnd1;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakStart2;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakEnd2;
        private DataDynamics.ActiveReports.TextBox tbxActualShiftDuration;
        private DataDynamics.ActiveReports.TextBox tbxVarianceEndTime;
        private DataDynamics.ActiveReports.TextBox tbxVarianceStartTime;
        /// <summary>
        /// The tbxBlank boxes have no data field and no text. They exist only to carry borders, so
        /// the grid lines stay unbroken across empty columns.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox tbxBlank5;
        private DataDynamics.ActiveReports.TextBox tbxVarianceShiftDuration;
        private DataDynamics.ActiveReports.TextBox tbxBlank2;
        private DataDynamics.ActiveReports.TextBox tbxBlank1;
        private DataDynamics.ActiveReports.TextBox tbxBlank4;
        private DataDynamics.ActiveReports.TextBox tbxBlank3;
        private DataDynamics.ActiveReports.TextBox tbxEmployeeTotals;
        private DataDynamics.ActiveReports.TextBox tbxEScheduled;
        private DataDynamics.ActiveReports.TextBox tbxEScheduledTotal;
        private DataDynamics.ActiveReports.TextBox tbxEActual;
        private DataDynamics.ActiveReports.TextBox tbxEActualTotal;
        private DataDynamics.ActiveReports.TextBox tbxEVariance;
        private DataDynamics.ActiveReports.TextBox tbxEVarianceTotal;
        private DataDynamics.ActiveReports.TextBox tbxBlank6;
        private DataDynamics.ActiveReports.TextBox tbxBlank7;
        /// <summary>
        /// This box is bound to Area only so that areaGroupFooter_Format can read the area name.
        /// Its designer text " Area Totals:" is always overwritten.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox tbxAreaTotals;
        private DataDynamics.ActiveReports.TextBox tbxAScheduled;
        private DataDynamics.ActiveReports.TextBox tbxAScheduledTotal;
        private DataDynamics.ActiveReports.TextBox tbxAActual;
        private DataDynamics.ActiveReports.TextBox tbxAActualTotal;
        private DataDynamics.ActiveReports.TextBox tbxAVariance;
        private DataDynamics.ActiveReports.TextBox tbxAVarianceTotal;
        private DataDynamics.ActiveReports.TextBox tbxBlank9;
        private DataDynamics.ActiveReports.TextBox tbxReportTotals;
        private DataDynamics.ActiveReports.TextBox tbxBlank10;
        private DataDynamics.ActiveReports.TextBox tbxRScheduled;
        private DataDynamics.ActiveReports.TextBox tbxRScheduledTotal;
        private DataDynamics.ActiveReports.TextBox tbxRActual;
        private DataDynamics.ActiveReports.TextBox tbxRActualTotal;
        private DataDynamics.ActiveReports.TextBox tbxRVariance;
        private DataDynamics.ActiveReports.TextBox tbxRVarianceTotal;
        private DataDynamics.ActiveReports.TextBox tbxBlank8;
        /// <summary>
        /// These two header cells label the third break pair, which sits in the column left of
        /// Duration.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakStart3;
        private DataDynamics.ActiveReports.TextBox tbxSchedBreakEnd3;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakStart3;
        private DataDynamics.ActiveReports.TextBox tbxActualBreakEnd3;
        /// <summary>
        /// These empty boxes fill the last two columns of the area footer with borders, like
        /// textBox3 and textBox4 in the employee footer.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        /// <summary>
        /// This is the legend for the " *" suffix that detail_Format adds to paid break times.
        /// </summary>
        private DataDynamics.ActiveReports.Label label2;

        /// <summary>
        /// This builds the sections, binds each box to its column, sets the summary scopes and
        /// attaches the Format, ReportStart and NoData handlers. The order in which sections are
        /// added nests the employee group inside the area group. The output formats are loaded from
        /// the class's resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ActualsToScheduledVarianceReport ) );
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.tbxPHDate = new DataDynamics.ActiveReports.TextBox();
            this.tbxScheduledActualVariance = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHStartTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHEndTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHStartBreak1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHEndBreak1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHStartBreak2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHEndBreak2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHDuration = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHApprover = new DataDynamics.ActiveReports.TextBox();
            this.tbxPHDescription = new DataDynamics.ActiveReports.TextBox();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.tbxDescription = new DataDynamics.ActiveReports.TextBox();
            this.tbxDate = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedStartTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualEndTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakStart1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakEnd1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakStart2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakEnd2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedShiftDuration = new DataDynamics.ActiveReports.TextBox();
            this.tbxApprover = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualStartTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedEndTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakStart1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakEnd1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakStart2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakEnd2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualShiftDuration = new DataDynamics.ActiveReports.TextBox();
            this.tbxVarianceEndTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxVarianceStartTime = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank5 = new DataDynamics.ActiveReports.TextBox();
            this.tbxVarianceShiftDuration = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank1 = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank4 = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank3 = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.lblAsAt = new DataDynamics.ActiveReports.Label();
            this.tbxPage = new DataDynamics.ActiveReports.TextBox();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.reportHeader = new DataDynamics.ActiveReports.ReportHeader();
            this.lblRptTitle = new DataDynamics.ActiveReports.Label();
            this.lblExplanation = new DataDynamics.ActiveReports.Label();
            this.reportFooter = new DataDynamics.ActiveReports.ReportFooter();
            this.tbxReportTotals = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank10 = new DataDynamics.ActiveReports.TextBox();
            this.tbxRScheduled = new DataDynamics.ActiveReports.TextBox();
            this.tbxRScheduledTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxRActual = new DataDynamics.ActiveReports.TextBox();
            this.tbxRActualTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxRVariance = new DataDynamics.ActiveReports.TextBox();
            this.tbxRVarianceTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank8 = new DataDynamics.ActiveReports.TextBox();
            this.areaGroupHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.tbxArea = new DataDynamics.ActiveReports.TextBox();
            this.tbxAreaName = new DataDynamics.ActiveReports.TextBox();
            this.areaGroupFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.tbxAreaTotals = new DataDynamics.ActiveReports.TextBox();
            this.tbxAScheduled = new DataDynamics.ActiveReports.TextBox();
            this.tbxAScheduledTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxAActual = new DataDynamics.ActiveReports.TextBox();
            this.tbxAActualTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxAVariance = new DataDynamics.ActiveReports.TextBox();
            this.tbxAVarianceTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank9 = new DataDynamics.ActiveReports.TextBox();
            this.employeeGroupHeader = new DataDynamics.ActiveReports.GroupHeader();
            this.tbxEmployee = new DataDynamics.ActiveReports.TextBox();
            this.tbxEmployeeName = new DataDynamics.ActiveReports.TextBox();
            this.employeeGroupFooter = new DataDynamics.ActiveReports.GroupFooter();
            this.tbxEmployeeTotals = new DataDynamics.ActiveReports.TextBox();
            this.tbxEScheduled = new DataDynamics.ActiveReports.TextBox();
            this.tbxEScheduledTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxEActual = new DataDynamics.ActiveReports.TextBox();
            this.tbxEActualTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxEVariance = new DataDynamics.ActiveReports.TextBox();
            this.tbxEVarianceTotal = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank6 = new DataDynamics.ActiveReports.TextBox();
            this.tbxBlank7 = new DataDynamics.ActiveReports.TextBox();
            this.textBox1 = new DataDynamics.ActiveReports.TextBox();
            this.textBox2 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakStart3 = new DataDynamics.ActiveReports.TextBox();
            this.tbxSchedBreakEnd3 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakStart3 = new DataDynamics.ActiveReports.TextBox();
            this.tbxActualBreakEnd3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox3 = new DataDynamics.ActiveReports.TextBox();
            this.textBox4 = new DataDynamics.ActiveReports.TextBox();
            this.textBox5 = new DataDynamics.ActiveReports.TextBox();
            this.textBox6 = new DataDynamics.ActiveReports.TextBox();
            this.label2 = new DataDynamics.ActiveReports.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxScheduledActualVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartBreak1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndBreak1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartBreak2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndBreak2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHApprover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedShiftDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxApprover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualShiftDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceShiftDuration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExplanation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxReportTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRScheduled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRScheduledTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRActualTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRVarianceTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAreaName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAreaTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAScheduled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAScheduledTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAActualTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAVarianceTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployeeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployeeTotals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEScheduled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEScheduledTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEActual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEActualTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEVariance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEVarianceTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxPHDate,
            this.tbxScheduledActualVariance,
            this.tbxPHStartTime,
            this.tbxPHEndTime,
            this.tbxPHStartBreak1,
            this.tbxPHEndBreak1,
            this.tbxPHStartBreak2,
            this.tbxPHEndBreak2,
            this.tbxPHDuration,
            this.tbxPHApprover,
            this.tbxPHDescription,
            this.textBox1,
            this.textBox2} );
            this.pageHeader.Height = 0.3784016F;
            this.pageHeader.Name = "pageHeader";
            // 
            // tbxPHDate
            // 
            this.tbxPHDate.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDate.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDate.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDate.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDate.Height = 0.3779528F;
            this.tbxPHDate.Left = 0.6043308F;
            this.tbxPHDate.Name = "tbxPHDate";
            this.tbxPHDate.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHDate.Text = "Date";
            this.tbxPHDate.Top = 0F;
            this.tbxPHDate.Width = 0.7204725F;
            // 
            // tbxScheduledActualVariance
            // 
            this.tbxScheduledActualVariance.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxScheduledActualVariance.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxScheduledActualVariance.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxScheduledActualVariance.Height = 0.1874016F;
            this.tbxScheduledActualVariance.Left = 1.323228F;
            this.tbxScheduledActualVariance.Name = "tbxScheduledActualVariance";
            this.tbxScheduledActualVariance.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxScheduledActualVariance.Text = "Scheduled Times / Actual Times / Variance";
            this.tbxScheduledActualVariance.Top = 0F;
            this.tbxScheduledActualVariance.Width = 7.127772F;
            // 
            // tbxPHStartTime
            // 
            this.tbxPHStartTime.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartTime.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartTime.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartTime.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartTime.Height = 0.1874016F;
            this.tbxPHStartTime.Left = 1.323228F;
            this.tbxPHStartTime.Name = "tbxPHStartTime";
            this.tbxPHStartTime.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHStartTime.Text = "Start Time\r\n";
            this.tbxPHStartTime.Top = 0.1874016F;
            this.tbxPHStartTime.Width = 0.7917323F;
            // 
            // tbxPHEndTime
            // 
            this.tbxPHEndTime.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndTime.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndTime.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndTime.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndTime.Height = 0.1874016F;
            this.tbxPHEndTime.Left = 2.114961F;
            this.tbxPHEndTime.Name = "tbxPHEndTime";
            this.tbxPHEndTime.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHEndTime.Text = "End Time\r\n";
            this.tbxPHEndTime.Top = 0.1874016F;
            this.tbxPHEndTime.Width = 0.791732F;
            // 
            // tbxPHStartBreak1
            // 
            this.tbxPHStartBreak1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak1.Height = 0.1874016F;
            this.tbxPHStartBreak1.Left = 2.906693F;
            this.tbxPHStartBreak1.Name = "tbxPHStartBreak1";
            this.tbxPHStartBreak1.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHStartBreak1.Text = "Start Break\r\n";
            this.tbxPHStartBreak1.Top = 0.1874016F;
            this.tbxPHStartBreak1.Width = 0.791732F;
            // 
            // tbxPHEndBreak1
            // 
            this.tbxPHEndBreak1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak1.Height = 0.1874016F;
            this.tbxPHEndBreak1.Left = 3.698425F;
            this.tbxPHEndBreak1.Name = "tbxPHEndBreak1";
            this.tbxPHEndBreak1.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHEndBreak1.Text = "End Break\r\n";
            this.tbxPHEndBreak1.Top = 0.1874016F;
            this.tbxPHEndBreak1.Width = 0.791732F;
            // 
            // tbxPHStartBreak2
            // 
            this.tbxPHStartBreak2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHStartBreak2.Height = 0.1874016F;
            this.tbxPHStartBreak2.Left = 4.490158F;
            this.tbxPHStartBreak2.Name = "tbxPHStartBreak2";
            this.tbxPHStartBreak2.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHStartBreak2.Text = "Start Break\r\n";
            this.tbxPHStartBreak2.Top = 0.1874016F;
            this.tbxPHStartBreak2.Width = 0.791732F;
            // 
            // tbxPHEndBreak2
            // 
            this.tbxPHEndBreak2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHEndBreak2.Height = 0.1874016F;
            this.tbxPHEndBreak2.Left = 5.28189F;
            this.tbxPHEndBreak2.Name = "tbxPHEndBreak2";
            this.tbxPHEndBreak2.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHEndBreak2.Text = "End Break\r\n";
            this.tbxPHEndBreak2.Top = 0.1874016F;
            this.tbxPHEndBreak2.Width = 0.791732F;
            // 
            // tbxPHDuration
            // 
            this.tbxPHDuration.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDuration.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDuration.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDuration.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDuration.Height = 0.1874016F;
            this.tbxPHDuration.Left = 7.652F;
            this.tbxPHDuration.Name = "tbxPHDuration";
            this.tbxPHDuration.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHDuration.Text = "Duration\r\n";
            this.tbxPHDuration.Top = 0.191F;
            this.tbxPHDuration.Width = 0.791732F;
            // 
            // tbxPHApprover
            // 
            this.tbxPHApprover.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHApprover.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHApprover.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHApprover.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHApprover.Height = 0.3779528F;
            this.tbxPHApprover.Left = 8.454F;
            this.tbxPHApprover.Name = "tbxPHApprover";
            this.tbxPHApprover.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHApprover.Text = "Approver";
            this.tbxPHApprover.Top = 0F;
            this.tbxPHApprover.Width = 0.7913386F;
            // 
            // tbxPHDescription
            // 
            this.tbxPHDescription.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDescription.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDescription.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDescription.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxPHDescription.Height = 0.3779528F;
            this.tbxPHDescription.Left = 0.08346457F;
            this.tbxPHDescription.Name = "tbxPHDescription";
            this.tbxPHDescription.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxPHDescription.Text = null;
            this.tbxPHDescription.Top = 0F;
            this.tbxPHDescription.Width = 0.5196851F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxDescription,
            this.tbxDate,
            this.tbxSchedStartTime,
            this.tbxActualEndTime,
            this.tbxSchedBreakStart1,
            this.tbxSchedBreakEnd1,
            this.tbxSchedBreakStart2,
            this.tbxSchedBreakEnd2,
            this.tbxSchedShiftDuration,
            this.tbxApprover,
            this.tbxActualStartTime,
            this.tbxSchedEndTime,
            this.tbxActualBreakStart1,
            this.tbxActualBreakEnd1,
            this.tbxActualBreakStart2,
            this.tbxActualBreakEnd2,
            this.tbxActualShiftDuration,
            this.tbxVarianceEndTime,
            this.tbxVarianceStartTime,
            this.tbxBlank5,
            this.tbxVarianceShiftDuration,
            this.tbxBlank2,
            this.tbxBlank1,
            this.tbxBlank4,
            this.tbxBlank3,
            this.tbxSchedBreakStart3,
            this.tbxSchedBreakEnd3,
            this.tbxActualBreakStart3,
            this.tbxActualBreakEnd3} );
            this.detail.Height = 0.5314961F;
            this.detail.KeepTogether = true;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler( this.detail_Format );
            // 
            // tbxDescription
            // 
            this.tbxDescription.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxDescription.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxDescription.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxDescription.Height = 0.5314961F;
            this.tbxDescription.Left = 0.08346457F;
            this.tbxDescription.Name = "tbxDescription";
            this.tbxDescription.Text = null;
            this.tbxDescription.Top = 0F;
            this.tbxDescription.Width = 0.5196851F;
            // 
            // tbxDate
            // 
            this.tbxDate.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxDate.DataField = "RosterDetailDate";
            this.tbxDate.Height = 0.1771654F;
            this.tbxDate.Left = 0.6043308F;
            this.tbxDate.Name = "tbxDate";
            this.tbxDate.OutputFormat = resources.GetString( "tbxDate.OutputFormat" );
            this.tbxDate.Style = "text-align: center";
            this.tbxDate.Text = null;
            this.tbxDate.Top = 0F;
            this.tbxDate.Width = 0.7204725F;
            // 
            // tbxSchedStartTime
            // 
            this.tbxSchedStartTime.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedStartTime.DataField = "SchedStartTime";
            this.tbxSchedStartTime.Height = 0.1771654F;
            this.tbxSchedStartTime.Left = 1.323228F;
            this.tbxSchedStartTime.Name = "tbxSchedStartTime";
            this.tbxSchedStartTime.OutputFormat = resources.GetString( "tbxSchedStartTime.OutputFormat" );
            this.tbxSchedStartTime.Style = "text-align: center";
            this.tbxSchedStartTime.Text = null;
            this.tbxSchedStartTime.Top = 0F;
            this.tbxSchedStartTime.Width = 0.7913386F;
            // 
            // tbxActualEndTime
            // 
            this.tbxActualEndTime.DataField = "ActualEndTime";
            this.tbxActualEndTime.Height = 0.1771654F;
            this.tbxActualEndTime.Left = 2.114961F;
            this.tbxActualEndTime.Name = "tbxActualEndTime";
            this.tbxActualEndTime.OutputFormat = resources.GetString( "tbxActualEndTime.OutputFormat" );
            this.tbxActualEndTime.Style = "text-align: center";
            this.tbxActualEndTime.Text = null;
            this.tbxActualEndTime.Top = 0.1771654F;
            this.tbxActualEndTime.Width = 0.7913386F;
            // 
            // tbxSchedBreakStart1
            // 
            this.tbxSchedBreakStart1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakStart1.DataField = "SchedBreakStart1";
            this.tbxSchedBreakStart1.Height = 0.1771654F;
            this.tbxSchedBreakStart1.Left = 2.906693F;
            this.tbxSchedBreakStart1.Name = "tbxSchedBreakStart1";
            this.tbxSchedBreakStart1.OutputFormat = resources.GetString( "tbxSchedBreakStart1.OutputFormat" );
            this.tbxSchedBreakStart1.Style = "text-align: center";
            this.tbxSchedBreakStart1.Text = null;
            this.tbxSchedBreakStart1.Top = 0F;
            this.tbxSchedBreakStart1.Width = 0.7913386F;
            // 
            // tbxSchedBreakEnd1
            // 
            this.tbxSchedBreakEnd1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakEnd1.DataField = "SchedBreakEnd1";
            this.tbxSchedBreakEnd1.Height = 0.1771654F;
            this.tbxSchedBreakEnd1.Left = 3.698426F;
            this.tbxSchedBreakEnd1.Name = "tbxSchedBreakEnd1";
            this.tbxSchedBreakEnd1.OutputFormat = resources.GetString( "tbxSchedBreakEnd1.OutputFormat" );
            this.tbxSchedBreakEnd1.Style = "text-align: center";
            this.tbxSchedBreakEnd1.Text = null;
            this.tbxSchedBreakEnd1.Top = 0F;
            this.tbxSchedBreakEnd1.Width = 0.7913386F;
            // 
            // tbxSchedBreakStart2
            // 
            this.tbxSchedBreakStart2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakStart2.DataField = "SchedBreakStart2";
            this.tbxSchedBreakStart2.Height = 0.1771654F;
            this.tbxSchedBreakStart2.Left = 4.490158F;
            this.tbxSchedBreakStart2.Name = "tbxSchedBreakStart2";
            this.tbxSchedBreakStart2.OutputFormat = resources.GetString( "tbxSchedBreakStart2.OutputFormat" );
            this.tbxSchedBreakStart2.Style = "text-align: center";
            this.tbxSchedBreakStart2.Text = null;
            this.tbxSchedBreakStart2.Top = 0F;
            this.tbxSchedBreakStart2.Width = 0.7913386F;
            // 
            // tbxSchedBreakEnd2
            // 
            this.tbxSchedBreakEnd2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakEnd2.DataField = "SchedBreakEnd2";
            this.tbxSchedBreakEnd2.Height = 0.1771654F;
            this.tbxSchedBreakEnd2.Left = 5.28189F;
            this.tbxSchedBreakEnd2.Name = "tbxSchedBreakEnd2";
            this.tbxSchedBreakEnd2.OutputFormat = resources.GetString( "tbxSchedBreakEnd2.OutputFormat" );
            this.tbxSchedBreakEnd2.Style = "text-align: center";
            this.tbxSchedBreakEnd2.Text = null;
            this.tbxSchedBreakEnd2.Top = 0F;
            this.tbxSchedBreakEnd2.Width = 0.7913386F;
            // 
            // tbxSchedShiftDuration
            // 
            this.tbxSchedShiftDuration.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedShiftDuration.DataField = "SchedShiftDuration";
            this.tbxSchedShiftDuration.Height = 0.1771654F;
            this.tbxSchedShiftDuration.Left = 7.663001F;
            this.tbxSchedShiftDuration.Name = "tbxSchedShiftDuration";
            this.tbxSchedShiftDuration.OutputFormat = resources.GetString( "tbxSchedShiftDuration.OutputFormat" );
            this.tbxSchedShiftDuration.Style = "text-align: center";
            this.tbxSchedShiftDuration.Text = null;
            this.tbxSchedShiftDuration.Top = 0F;
            this.tbxSchedShiftDuration.Width = 0.7913386F;
            // 
            // tbxApprover
            // 
            this.tbxApprover.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxApprover.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxApprover.DataField = "UserName";
            this.tbxApprover.Height = 0.1771654F;
            this.tbxApprover.Left = 8.456F;
            this.tbxApprover.Name = "tbxApprover";
            this.tbxApprover.OutputFormat = resources.GetString( "tbxApprover.OutputFormat" );
            this.tbxApprover.Style = "text-align: center";
            this.tbxApprover.Text = null;
            this.tbxApprover.Top = 0F;
            this.tbxApprover.Width = 0.7913386F;
            // 
            // tbxActualStartTime
            // 
            this.tbxActualStartTime.DataField = "ActualStartTime";
            this.tbxActualStartTime.Height = 0.1771654F;
            this.tbxActualStartTime.Left = 1.323228F;
            this.tbxActualStartTime.Name = "tbxActualStartTime";
            this.tbxActualStartTime.OutputFormat = resources.GetString( "tbxActualStartTime.OutputFormat" );
            this.tbxActualStartTime.Style = "text-align: center";
            this.tbxActualStartTime.Text = null;
            this.tbxActualStartTime.Top = 0.1771654F;
            this.tbxActualStartTime.Width = 0.7913386F;
            // 
            // tbxSchedEndTime
            // 
            this.tbxSchedEndTime.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedEndTime.DataField = "SchedEndTime";
            this.tbxSchedEndTime.Height = 0.1771654F;
            this.tbxSchedEndTime.Left = 2.114961F;
            this.tbxSchedEndTime.Name = "tbxSchedEndTime";
            this.tbxSchedEndTime.OutputFormat = resources.GetString( "tbxSchedEndTime.OutputFormat" );
            this.tbxSchedEndTime.Style = "text-align: center";
            this.tbxSchedEndTime.Text = null;
            this.tbxSchedEndTime.Top = 0F;
            this.tbxSchedEndTime.Width = 0.7913386F;
            // 
            // tbxActualBreakStart1
            // 
            this.tbxActualBreakStart1.DataField = "ActualBreakStart1";
            this.tbxActualBreakStart1.Height = 0.1771654F;
            this.tbxActualBreakStart1.Left = 2.906693F;
            this.tbxActualBreakStart1.Name = "tbxActualBreakStart1";
            this.tbxActualBreakStart1.OutputFormat = resources.GetString( "tbxActualBreakStart1.OutputFormat" );
            this.tbxActualBreakStart1.Style = "text-align: center";
            this.tbxActualBreakStart1.Text = null;
            this.tbxActualBreakStart1.Top = 0.1771654F;
            this.tbxActualBreakStart1.Width = 0.7913386F;
            // 
            // tbxActualBreakEnd1
            // 
            this.tbxActualBreakEnd1.DataField = "ActualBreakEnd1";
            this.tbxActualBreakEnd1.Height = 0.1771654F;
            this.tbxActualBreakEnd1.Left = 3.698426F;
            this.tbxActualBreakEnd1.Name = "tbxActualBreakEnd1";
            this.tbxActualBreakEnd1.OutputFormat = resources.GetString( "tbxActualBreakEnd1.OutputFormat" );
            this.tbxActualBreakEnd1.Style = "text-align: center";
            this.tbxActualBreakEnd1.Text = null;
            this.tbxActualBreakEnd1.Top = 0.1771654F;
            this.tbxActualBreakEnd1.Width = 0.7913386F;
            // 
            // tbxActualBreakStart2
            // 
            this.tbxActualBreakStart2.DataField = "ActualBreakStart2";
            this.tbxActualBreakStart2.Height = 0.1771654F;
            this.tbxActualBreakStart2.Left = 4.490158F;
            this.tbxActualBreakStart2.Name = "tbxActualBreakStart2";
            this.tbxActualBreakStart2.OutputFormat = resources.GetString( "tbxActualBreakStart2.OutputFormat" );
            this.tbxActualBreakStart2.Style = "text-align: center";
            this.tbxActualBreakStart2.Text = null;
            this.tbxActualBreakStart2.Top = 0.1771654F;
            this.tbxActualBreakStart2.Width = 0.7913386F;
            // 
            // tbxActualBreakEnd2
            // 
            this.tbxActualBreakEnd2.DataField = "ActualBreakEnd2";
            this.tbxActualBreakEnd2.Height = 0.1771654F;
            this.tbxActualBreakEnd2.Left = 5.28189F;
            this.tbxActualBreakEnd2.Name = "tbxActualBreakEnd2";
            this.tbxActualBreakEnd2.OutputFormat = resources.GetString( "tbxActualBreakEnd2.OutputFormat" );
            this.tbxActualBreakEnd2.Style = "text-align: center";
            this.tbxActualBreakEnd2.Text = null;
            this.tbxActualBreakEnd2.Top = 0.1771654F;
            this.tbxActualBreakEnd2.Width = 0.7913386F;
            // 
            // tbxActualShiftDuration
            // 
            this.tbxActualShiftDuration.DataField = "ActualShiftDuration";
            this.tbxActualShiftDuration.Height = 0.1771654F;
            this.tbxActualShiftDuration.Left = 7.663001F;
            this.tbxActualShiftDuration.Name = "tbxActualShiftDuration";
            this.tbxActualShiftDuration.OutputFormat = resources.GetString( "tbxActualShiftDuration.OutputFormat" );
            this.tbxActualShiftDuration.Style = "text-align: center";
            this.tbxActualShiftDuration.Text = null;
            this.tbxActualShiftDuration.Top = 0.1771654F;
            this.tbxActualShiftDuration.Width = 0.7913386F;
            // 
            // tbxVarianceEndTime
            // 
            this.tbxVarianceEndTime.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxVarianceEndTime.DataField = "EndTimeVariance";
            this.tbxVarianceEndTime.Height = 0.1771654F;
            this.tbxVarianceEndTime.Left = 2.116536F;
            this.tbxVarianceEndTime.Name = "tbxVarianceEndTime";
            this.tbxVarianceEndTime.OutputFormat = resources.GetString( "tbxVarianceEndTime.OutputFormat" );
            this.tbxVarianceEndTime.Style = "text-align: center";
            this.tbxVarianceEndTime.Text = null;
            this.tbxVarianceEndTime.Top = 0.3543307F;
            this.tbxVarianceEndTime.Width = 0.7913386F;
            // 
            // tbxVarianceStartTime
            // 
            this.tbxVarianceStartTime.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxVarianceStartTime.DataField = "StartTimeVariance";
            this.tbxVarianceStartTime.Height = 0.1771654F;
            this.tbxVarianceStartTime.Left = 1.324803F;
            this.tbxVarianceStartTime.Name = "tbxVarianceStartTime";
            this.tbxVarianceStartTime.OutputFormat = resources.GetString( "tbxVarianceStartTime.OutputFormat" );
            this.tbxVarianceStartTime.Style = "text-align: center";
            this.tbxVarianceStartTime.Text = null;
            this.tbxVarianceStartTime.Top = 0.3543307F;
            this.tbxVarianceStartTime.Width = 0.7913386F;
            // 
            // tbxBlank5
            // 
            this.tbxBlank5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank5.Height = 0.1771654F;
            this.tbxBlank5.Left = 2.908268F;
            this.tbxBlank5.Name = "tbxBlank5";
            this.tbxBlank5.OutputFormat = resources.GetString( "tbxBlank5.OutputFormat" );
            this.tbxBlank5.Style = "text-align: center";
            this.tbxBlank5.Text = null;
            this.tbxBlank5.Top = 0.3543307F;
            this.tbxBlank5.Width = 4.756733F;
            // 
            // tbxVarianceShiftDuration
            // 
            this.tbxVarianceShiftDuration.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxVarianceShiftDuration.DataField = "ShiftDurationVariance";
            this.tbxVarianceShiftDuration.Height = 0.1771654F;
            this.tbxVarianceShiftDuration.Left = 7.664576F;
            this.tbxVarianceShiftDuration.Name = "tbxVarianceShiftDuration";
            this.tbxVarianceShiftDuration.OutputFormat = resources.GetString( "tbxVarianceShiftDuration.OutputFormat" );
            this.tbxVarianceShiftDuration.Style = "text-align: center";
            this.tbxVarianceShiftDuration.Text = null;
            this.tbxVarianceShiftDuration.Top = 0.3543307F;
            this.tbxVarianceShiftDuration.Width = 0.7913386F;
            // 
            // tbxBlank2
            // 
            this.tbxBlank2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank2.Height = 0.1771654F;
            this.tbxBlank2.Left = 0.6059055F;
            this.tbxBlank2.Name = "tbxBlank2";
            this.tbxBlank2.OutputFormat = resources.GetString( "tbxBlank2.OutputFormat" );
            this.tbxBlank2.Style = "text-align: center";
            this.tbxBlank2.Text = null;
            this.tbxBlank2.Top = 0.3543307F;
            this.tbxBlank2.Width = 0.7204725F;
            // 
            // tbxBlank1
            // 
            this.tbxBlank1.Height = 0.1771654F;
            this.tbxBlank1.Left = 0.6043308F;
            this.tbxBlank1.Name = "tbxBlank1";
            this.tbxBlank1.OutputFormat = resources.GetString( "tbxBlank1.OutputFormat" );
            this.tbxBlank1.Style = "text-align: center";
            this.tbxBlank1.Text = null;
            this.tbxBlank1.Top = 0.1771654F;
            this.tbxBlank1.Width = 0.7204725F;
            // 
            // tbxBlank4
            // 
            this.tbxBlank4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank4.Height = 0.1771654F;
            this.tbxBlank4.Left = 8.456F;
            this.tbxBlank4.Name = "tbxBlank4";
            this.tbxBlank4.OutputFormat = resources.GetString( "tbxBlank4.OutputFormat" );
            this.tbxBlank4.Style = "text-align: center";
            this.tbxBlank4.Text = null;
            this.tbxBlank4.Top = 0.354F;
            this.tbxBlank4.Width = 0.7913386F;
            // 
            // tbxBlank3
            // 
            this.tbxBlank3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank3.Height = 0.1771654F;
            this.tbxBlank3.Left = 8.456F;
            this.tbxBlank3.Name = "tbxBlank3";
            this.tbxBlank3.OutputFormat = resources.GetString( "tbxBlank3.OutputFormat" );
            this.tbxBlank3.Style = "text-align: center";
            this.tbxBlank3.Text = null;
            this.tbxBlank3.Top = 0.177F;
            this.tbxBlank3.Width = 0.7913386F;
            // 
            // pageFooter
            // 
            this.pageFooter.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.lblAsAt,
            this.tbxPage,
            this.label1,
            this.label2} );
            this.pageFooter.Height = 0.5000001F;
            this.pageFooter.Name = "pageFooter";
            this.pageFooter.Format += new System.EventHandler( this.pageFooter_Format );
            // 
            // lblAsAt
            // 
            this.lblAsAt.Height = 0.1875F;
            this.lblAsAt.HyperLink = null;
            this.lblAsAt.Left = 0.0834645F;
            this.lblAsAt.Name = "lblAsAt";
            this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.lblAsAt.Text = "As at";
            this.lblAsAt.Top = 0F;
            this.lblAsAt.Width = 5.754978F;
            // 
            // tbxPage
            // 
            this.tbxPage.DataField = "total";
            this.tbxPage.Height = 0.1875F;
            this.tbxPage.Left = 8.68F;
            this.tbxPage.Name = "tbxPage";
            this.tbxPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            this.tbxPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.tbxPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
            this.tbxPage.Text = "pageNo";
            this.tbxPage.Top = 0F;
            this.tbxPage.Width = 0.5625F;
            // 
            // label1
            // 
            this.label1.Height = 0.1875F;
            this.label1.HyperLink = null;
            this.label1.Left = 8.305F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "Page";
            this.label1.Top = 0F;
            this.label1.Width = 0.375F;
            // 
            // reportHeader
            // 
            this.reportHeader.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.lblRptTitle,
            this.lblExplanation} );
            this.reportHeader.Height = 0.9789233F;
            this.reportHeader.Name = "reportHeader";
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Height = 0.3641733F;
            this.lblRptTitle.HyperLink = null;
            this.lblRptTitle.Left = 0F;
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.lblRptTitle.Text = "Actuals to Scheduled Variance Report\r\n";
            this.lblRptTitle.Top = 0F;
            this.lblRptTitle.Width = 4.86378F;
            // 
            // lblExplanation
            // 
            this.lblExplanation.Height = 0.5835001F;
            this.lblExplanation.HyperLink = null;
            this.lblExplanation.Left = 0.2602362F;
            this.lblExplanation.Name = "lblExplanation";
            this.lblExplanation.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.lblExplanation.Text = "text";
            this.lblExplanation.Top = 0.3641733F;
            this.lblExplanation.Width = 8.981764F;
            // 
            // reportFooter
            // 
            this.reportFooter.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxReportTotals,
            this.tbxBlank10,
            this.tbxRScheduled,
            this.tbxRScheduledTotal,
            this.tbxRActual,
            this.tbxRActualTotal,
            this.tbxRVariance,
            this.tbxRVarianceTotal,
            this.tbxBlank8} );
            this.reportFooter.Height = 0.2519685F;
            this.reportFooter.Name = "reportFooter";
            this.reportFooter.Format += new System.EventHandler( this.reportFooter_Format );
            // 
            // tbxReportTotals
            // 
            this.tbxReportTotals.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxReportTotals.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxReportTotals.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxReportTotals.Height = 0.25F;
            this.tbxReportTotals.Left = 0.08346457F;
            this.tbxReportTotals.Name = "tbxReportTotals";
            this.tbxReportTotals.Style = "font-size: 9pt; font-weight: bold";
            this.tbxReportTotals.Text = "Report Totals:";
            this.tbxReportTotals.Top = 0F;
            this.tbxReportTotals.Width = 1.239764F;
            // 
            // tbxBlank10
            // 
            this.tbxBlank10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank10.Height = 0.25F;
            this.tbxBlank10.Left = 1.323228F;
            this.tbxBlank10.Name = "tbxBlank10";
            this.tbxBlank10.OutputFormat = resources.GetString( "tbxBlank10.OutputFormat" );
            this.tbxBlank10.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxBlank10.Text = null;
            this.tbxBlank10.Top = 0F;
            this.tbxBlank10.Width = 0.791732F;
            // 
            // tbxRScheduled
            // 
            this.tbxRScheduled.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRScheduled.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRScheduled.Height = 0.25F;
            this.tbxRScheduled.Left = 2.11496F;
            this.tbxRScheduled.Name = "tbxRScheduled";
            this.tbxRScheduled.OutputFormat = resources.GetString( "tbxRScheduled.OutputFormat" );
            this.tbxRScheduled.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRScheduled.Text = "Scheduled:";
            this.tbxRScheduled.Top = 0F;
            this.tbxRScheduled.Width = 0.791732F;
            // 
            // tbxRScheduledTotal
            // 
            this.tbxRScheduledTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRScheduledTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRScheduledTotal.DataField = "SchedShiftDuration";
            this.tbxRScheduledTotal.Height = 0.25F;
            this.tbxRScheduledTotal.Left = 2.906693F;
            this.tbxRScheduledTotal.Name = "tbxRScheduledTotal";
            this.tbxRScheduledTotal.OutputFormat = resources.GetString( "tbxRScheduledTotal.OutputFormat" );
            this.tbxRScheduledTotal.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRScheduledTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.tbxRScheduledTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.tbxRScheduledTotal.Text = null;
            this.tbxRScheduledTotal.Top = 0F;
            this.tbxRScheduledTotal.Width = 0.791732F;
            // 
            // tbxRActual
            // 
            this.tbxRActual.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRActual.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRActual.Height = 0.25F;
            this.tbxRActual.Left = 3.698425F;
            this.tbxRActual.Name = "tbxRActual";
            this.tbxRActual.OutputFormat = resources.GetString( "tbxRActual.OutputFormat" );
            this.tbxRActual.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRActual.Text = "Actual:";
            this.tbxRActual.Top = 0F;
            this.tbxRActual.Width = 0.791732F;
            // 
            // tbxRActualTotal
            // 
            this.tbxRActualTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRActualTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRActualTotal.DataField = "ActualShiftDuration";
            this.tbxRActualTotal.Height = 0.25F;
            this.tbxRActualTotal.Left = 4.490158F;
            this.tbxRActualTotal.Name = "tbxRActualTotal";
            this.tbxRActualTotal.OutputFormat = resources.GetString( "tbxRActualTotal.OutputFormat" );
            this.tbxRActualTotal.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRActualTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.tbxRActualTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.tbxRActualTotal.Text = null;
            this.tbxRActualTotal.Top = 0F;
            this.tbxRActualTotal.Width = 0.791732F;
            // 
            // tbxRVariance
            // 
            this.tbxRVariance.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRVariance.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRVariance.Height = 0.25F;
            this.tbxRVariance.Left = 5.281889F;
            this.tbxRVariance.Name = "tbxRVariance";
            this.tbxRVariance.OutputFormat = resources.GetString( "tbxRVariance.OutputFormat" );
            this.tbxRVariance.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRVariance.Text = "Variance:";
            this.tbxRVariance.Top = 0F;
            this.tbxRVariance.Width = 0.791732F;
            // 
            // tbxRVarianceTotal
            // 
            this.tbxRVarianceTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRVarianceTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxRVarianceTotal.DataField = "ShiftDurationVariance";
            this.tbxRVarianceTotal.Height = 0.25F;
            this.tbxRVarianceTotal.Left = 6.073622F;
            this.tbxRVarianceTotal.Name = "tbxRVarianceTotal";
            this.tbxRVarianceTotal.OutputFormat = resources.GetString( "tbxRVarianceTotal.OutputFormat" );
            this.tbxRVarianceTotal.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxRVarianceTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
            this.tbxRVarianceTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.GrandTotal;
            this.tbxRVarianceTotal.Text = null;
            this.tbxRVarianceTotal.Top = 0F;
            this.tbxRVarianceTotal.Width = 0.791732F;
            // 
            // tbxBlank8
            // 
            this.tbxBlank8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank8.Height = 0.25F;
            this.tbxBlank8.Left = 6.865355F;
            this.tbxBlank8.Name = "tbxBlank8";
            this.tbxBlank8.OutputFormat = resources.GetString( "tbxBlank8.OutputFormat" );
            this.tbxBlank8.Style = "font-size: 9pt; font-weight: bold; text-align: center";
            this.tbxBlank8.Text = null;
            this.tbxBlank8.Top = 0F;
            this.tbxBlank8.Width = 0.791732F;
            // 
            // areaGroupHeader
            // 
            this.areaGroupHeader.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxArea,
            this.tbxAreaName} );
            this.areaGroupHeader.DataField = "Area";
            this.areaGroupHeader.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail;
            this.areaGroupHeader.Height = 0.1771654F;
            this.areaGroupHeader.Name = "areaGroupHeader";
            // 
            // tbxArea
            // 
            this.tbxArea.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxArea.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxArea.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxArea.Height = 0.1771654F;
            this.tbxArea.Left = 0.08346457F;
            this.tbxArea.Name = "tbxArea";
            this.tbxArea.Text = " Area:";
            this.tbxArea.Top = 0F;
            this.tbxArea.Width = 0.4291339F;
            // 
            // tbxAreaName
            // 
            this.tbxAreaName.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaName.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaName.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaName.DataField = "Area";
            this.tbxAreaName.Height = 0.1771654F;
            this.tbxAreaName.Left = 0.51063F;
            this.tbxAreaName.Name = "tbxAreaName";
            this.tbxAreaName.Text = null;
            this.tbxAreaName.Top = 0F;
            this.tbxAreaName.Width = 8.731371F;
            // 
            // areaGroupFooter
            // 
            this.areaGroupFooter.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxAreaTotals,
            this.tbxAScheduled,
            this.tbxAScheduledTotal,
            this.tbxAActual,
            this.tbxAActualTotal,
            this.tbxAVariance,
            this.tbxAVarianceTotal,
            this.tbxBlank9,
            this.textBox5,
            this.textBox6} );
            this.areaGroupFooter.Height = 0.1771654F;
            this.areaGroupFooter.Name = "areaGroupFooter";
            this.areaGroupFooter.Format += new System.EventHandler( this.areaGroupFooter_Format );
            // 
            // tbxAreaTotals
            // 
            this.tbxAreaTotals.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaTotals.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaTotals.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAreaTotals.DataField = "Area";
            this.tbxAreaTotals.Height = 0.1771654F;
            this.tbxAreaTotals.Left = 0.08346457F;
            this.tbxAreaTotals.Name = "tbxAreaTotals";
            this.tbxAreaTotals.Text = " Area Totals:";
            this.tbxAreaTotals.Top = 0F;
            this.tbxAreaTotals.Width = 2.031102F;
            // 
            // tbxAScheduled
            // 
            this.tbxAScheduled.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAScheduled.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAScheduled.Height = 0.1771654F;
            this.tbxAScheduled.Left = 2.11496F;
            this.tbxAScheduled.Name = "tbxAScheduled";
            this.tbxAScheduled.OutputFormat = resources.GetString( "tbxAScheduled.OutputFormat" );
            this.tbxAScheduled.Style = "text-align: center";
            this.tbxAScheduled.Text = "Scheduled:";
            this.tbxAScheduled.Top = 0F;
            this.tbxAScheduled.Width = 0.7913386F;
            // 
            // tbxAScheduledTotal
            // 
            this.tbxAScheduledTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAScheduledTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAScheduledTotal.DataField = "SchedShiftDuration";
            this.tbxAScheduledTotal.Height = 0.1771654F;
            this.tbxAScheduledTotal.Left = 2.906693F;
            this.tbxAScheduledTotal.Name = "tbxAScheduledTotal";
            this.tbxAScheduledTotal.OutputFormat = resources.GetString( "tbxAScheduledTotal.OutputFormat" );
            this.tbxAScheduledTotal.Style = "text-align: center";
            this.tbxAScheduledTotal.SummaryGroup = "areaGroupHeader";
            this.tbxAScheduledTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxAScheduledTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxAScheduledTotal.Text = null;
            this.tbxAScheduledTotal.Top = 0F;
            this.tbxAScheduledTotal.Width = 0.7913386F;
            // 
            // tbxAActual
            // 
            this.tbxAActual.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAActual.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAActual.Height = 0.1771654F;
            this.tbxAActual.Left = 3.698425F;
            this.tbxAActual.Name = "tbxAActual";
            this.tbxAActual.OutputFormat = resources.GetString( "tbxAActual.OutputFormat" );
            this.tbxAActual.Style = "text-align: center";
            this.tbxAActual.Text = "Actual:";
            this.tbxAActual.Top = 0F;
            this.tbxAActual.Width = 0.7913386F;
            // 
            // tbxAActualTotal
            // 
            this.tbxAActualTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAActualTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAActualTotal.DataField = "ActualShiftDuration";
            this.tbxAActualTotal.Height = 0.1771654F;
            this.tbxAActualTotal.Left = 4.490158F;
            this.tbxAActualTotal.Name = "tbxAActualTotal";
            this.tbxAActualTotal.OutputFormat = resources.GetString( "tbxAActualTotal.OutputFormat" );
            this.tbxAActualTotal.Style = "text-align: center";
            this.tbxAActualTotal.SummaryGroup = "areaGroupHeader";
            this.tbxAActualTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxAActualTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxAActualTotal.Text = null;
            this.tbxAActualTotal.Top = 0F;
            this.tbxAActualTotal.Width = 0.7913386F;
            // 
            // tbxAVariance
            // 
            this.tbxAVariance.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAVariance.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAVariance.Height = 0.1771654F;
            this.tbxAVariance.Left = 5.281889F;
            this.tbxAVariance.Name = "tbxAVariance";
            this.tbxAVariance.OutputFormat = resources.GetString( "tbxAVariance.OutputFormat" );
            this.tbxAVariance.Style = "text-align: center";
            this.tbxAVariance.Text = "Variance:";
            this.tbxAVariance.Top = 0F;
            this.tbxAVariance.Width = 0.7913386F;
            // 
            // tbxAVarianceTotal
            // 
            this.tbxAVarianceTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAVarianceTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxAVarianceTotal.DataField = "ShiftDurationVariance";
            this.tbxAVarianceTotal.Height = 0.1771654F;
            this.tbxAVarianceTotal.Left = 6.073622F;
            this.tbxAVarianceTotal.Name = "tbxAVarianceTotal";
            this.tbxAVarianceTotal.OutputFormat = resources.GetString( "tbxAVarianceTotal.OutputFormat" );
            this.tbxAVarianceTotal.Style = "text-align: center";
            this.tbxAVarianceTotal.SummaryGroup = "areaGroupHeader";
            this.tbxAVarianceTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxAVarianceTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxAVarianceTotal.Text = null;
            this.tbxAVarianceTotal.Top = 0F;
            this.tbxAVarianceTotal.Width = 0.7913386F;
            // 
            // tbxBlank9
            // 
            this.tbxBlank9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank9.Height = 0.1771654F;
            this.tbxBlank9.Left = 8.451F;
            this.tbxBlank9.Name = "tbxBlank9";
            this.tbxBlank9.OutputFormat = resources.GetString( "tbxBlank9.OutputFormat" );
            this.tbxBlank9.Style = "text-align: center";
            this.tbxBlank9.Text = null;
            this.tbxBlank9.Top = 0F;
            this.tbxBlank9.Width = 0.7913386F;
            // 
            // employeeGroupHeader
            // 
            this.employeeGroupHeader.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxEmployee,
            this.tbxEmployeeName} );
            this.employeeGroupHeader.DataField = "FullName";
            this.employeeGroupHeader.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail;
            this.employeeGroupHeader.Height = 0.1771654F;
            this.employeeGroupHeader.Name = "employeeGroupHeader";
            this.employeeGroupHeader.Format += new System.EventHandler( this.employeeGroupHeader_Format );
            // 
            // tbxEmployee
            // 
            this.tbxEmployee.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployee.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployee.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployee.Height = 0.1771654F;
            this.tbxEmployee.Left = 0.08346457F;
            this.tbxEmployee.Name = "tbxEmployee";
            this.tbxEmployee.Text = "     Employee:";
            this.tbxEmployee.Top = 0F;
            this.tbxEmployee.Width = 0.8346456F;
            // 
            // tbxEmployeeName
            // 
            this.tbxEmployeeName.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeName.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeName.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeName.DataField = "FullName";
            this.tbxEmployeeName.Height = 0.1771654F;
            this.tbxEmployeeName.Left = 0.9169292F;
            this.tbxEmployeeName.Name = "tbxEmployeeName";
            this.tbxEmployeeName.Text = null;
            this.tbxEmployeeName.Top = 0F;
            this.tbxEmployeeName.Width = 8.325071F;
            // 
            // employeeGroupFooter
            // 
            this.employeeGroupFooter.Controls.AddRange( new DataDynamics.ActiveReports.ARControl[] {
            this.tbxEmployeeTotals,
            this.tbxEScheduled,
            this.tbxEScheduledTotal,
            this.tbxEActual,
            this.tbxEActualTotal,
            this.tbxEVariance,
            this.tbxEVarianceTotal,
            this.tbxBlank6,
            this.tbxBlank7,
            this.textBox3,
            this.textBox4} );
            this.employeeGroupFooter.Height = 0.1771654F;
            this.employeeGroupFooter.Name = "employeeGroupFooter";
            this.employeeGroupFooter.Format += new System.EventHandler( this.employeeGroupFooter_Format );
            // 
            // tbxEmployeeTotals
            // 
            this.tbxEmployeeTotals.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeTotals.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeTotals.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEmployeeTotals.Height = 0.1771654F;
            this.tbxEmployeeTotals.Left = 0.08346457F;
            this.tbxEmployeeTotals.Name = "tbxEmployeeTotals";
            this.tbxEmployeeTotals.Text = "     Employee Totals:";
            this.tbxEmployeeTotals.Top = 0F;
            this.tbxEmployeeTotals.Width = 1.240157F;
            // 
            // tbxEScheduled
            // 
            this.tbxEScheduled.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEScheduled.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEScheduled.Height = 0.1771654F;
            this.tbxEScheduled.Left = 2.114961F;
            this.tbxEScheduled.Name = "tbxEScheduled";
            this.tbxEScheduled.OutputFormat = resources.GetString( "tbxEScheduled.OutputFormat" );
            this.tbxEScheduled.Style = "text-align: center";
            this.tbxEScheduled.Text = "Scheduled:";
            this.tbxEScheduled.Top = 0F;
            this.tbxEScheduled.Width = 0.7913386F;
            // 
            // tbxEScheduledTotal
            // 
            this.tbxEScheduledTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEScheduledTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEScheduledTotal.DataField = "SchedShiftDuration";
            this.tbxEScheduledTotal.Height = 0.1771654F;
            this.tbxEScheduledTotal.Left = 2.906693F;
            this.tbxEScheduledTotal.Name = "tbxEScheduledTotal";
            this.tbxEScheduledTotal.OutputFormat = resources.GetString( "tbxEScheduledTotal.OutputFormat" );
            this.tbxEScheduledTotal.Style = "text-align: center";
            this.tbxEScheduledTotal.SummaryGroup = "employeeGroupHeader";
            this.tbxEScheduledTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxEScheduledTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxEScheduledTotal.Text = null;
            this.tbxEScheduledTotal.Top = 0F;
            this.tbxEScheduledTotal.Width = 0.7913386F;
            // 
            // tbxEActual
            // 
            this.tbxEActual.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEActual.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEActual.Height = 0.1771654F;
            this.tbxEActual.Left = 3.698425F;
            this.tbxEActual.Name = "tbxEActual";
            this.tbxEActual.OutputFormat = resources.GetString( "tbxEActual.OutputFormat" );
            this.tbxEActual.Style = "text-align: center";
            this.tbxEActual.Text = "Actual:";
            this.tbxEActual.Top = 0F;
            this.tbxEActual.Width = 0.7913386F;
            // 
            // tbxEActualTotal
            // 
            this.tbxEActualTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEActualTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEActualTotal.DataField = "ActualShiftDuration";
            this.tbxEActualTotal.Height = 0.1771654F;
            this.tbxEActualTotal.Left = 4.490158F;
            this.tbxEActualTotal.Name = "tbxEActualTotal";
            this.tbxEActualTotal.OutputFormat = resources.GetString( "tbxEActualTotal.OutputFormat" );
            this.tbxEActualTotal.Style = "text-align: center";
            this.tbxEActualTotal.SummaryGroup = "employeeGroupHeader";
            this.tbxEActualTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxEActualTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxEActualTotal.Text = null;
            this.tbxEActualTotal.Top = 0F;
            this.tbxEActualTotal.Width = 0.7913386F;
            // 
            // tbxEVariance
            // 
            this.tbxEVariance.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEVariance.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEVariance.Height = 0.1771654F;
            this.tbxEVariance.Left = 5.28189F;
            this.tbxEVariance.Name = "tbxEVariance";
            this.tbxEVariance.OutputFormat = resources.GetString( "tbxEVariance.OutputFormat" );
            this.tbxEVariance.Style = "text-align: center";
            this.tbxEVariance.Text = "Variance:";
            this.tbxEVariance.Top = 0F;
            this.tbxEVariance.Width = 0.7913386F;
            // 
            // tbxEVarianceTotal
            // 
            this.tbxEVarianceTotal.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEVarianceTotal.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxEVarianceTotal.DataField = "ShiftDurationVariance";
            this.tbxEVarianceTotal.Height = 0.1771654F;
            this.tbxEVarianceTotal.Left = 6.073622F;
            this.tbxEVarianceTotal.Name = "tbxEVarianceTotal";
            this.tbxEVarianceTotal.OutputFormat = resources.GetString( "tbxEVarianceTotal.OutputFormat" );
            this.tbxEVarianceTotal.Style = "text-align: center";
            this.tbxEVarianceTotal.SummaryGroup = "employeeGroupHeader";
            this.tbxEVarianceTotal.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.Group;
            this.tbxEVarianceTotal.SummaryType = DataDynamics.ActiveReports.SummaryType.SubTotal;
            this.tbxEVarianceTotal.Text = null;
            this.tbxEVarianceTotal.Top = 0F;
            this.tbxEVarianceTotal.Width = 0.7913386F;
            // 
            // tbxBlank6
            // 
            this.tbxBlank6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank6.Height = 0.1771654F;
            this.tbxBlank6.Left = 1.323228F;
            this.tbxBlank6.Name = "tbxBlank6";
            this.tbxBlank6.OutputFormat = resources.GetString( "tbxBlank6.OutputFormat" );
            this.tbxBlank6.Style = "text-align: center";
            this.tbxBlank6.Text = null;
            this.tbxBlank6.Top = 0F;
            this.tbxBlank6.Width = 0.7913386F;
            // 
            // tbxBlank7
            // 
            this.tbxBlank7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxBlank7.Height = 0.1771654F;
            this.tbxBlank7.Left = 8.451F;
            this.tbxBlank7.Name = "tbxBlank7";
            this.tbxBlank7.OutputFormat = resources.GetString( "tbxBlank7.OutputFormat" );
            this.tbxBlank7.Style = "text-align: center";
            this.tbxBlank7.Text = null;
            this.tbxBlank7.Top = 0F;
            this.tbxBlank7.Width = 0.7913386F;
            // 
            // textBox1
            // 
            this.textBox1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox1.Height = 0.1874016F;
            this.textBox1.Left = 6.079F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.textBox1.Text = "Start Break\r\n";
            this.textBox1.Top = 0.191F;
            this.textBox1.Width = 0.791732F;
            // 
            // textBox2
            // 
            this.textBox2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox2.Height = 0.1874016F;
            this.textBox2.Left = 6.871F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 9pt; font-weight: bold; text-align: center";
            this.textBox2.Text = "End Break\r\n";
            this.textBox2.Top = 0.191F;
            this.textBox2.Width = 0.791732F;
            // 
            // tbxSchedBreakStart3
            // 
            this.tbxSchedBreakStart3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakStart3.DataField = "SchedBreakStart3";
            this.tbxSchedBreakStart3.Height = 0.1771654F;
            this.tbxSchedBreakStart3.Left = 6.078F;
            this.tbxSchedBreakStart3.Name = "tbxSchedBreakStart3";
            this.tbxSchedBreakStart3.OutputFormat = resources.GetString( "tbxSchedBreakStart3.OutputFormat" );
            this.tbxSchedBreakStart3.Style = "text-align: center";
            this.tbxSchedBreakStart3.Text = null;
            this.tbxSchedBreakStart3.Top = 0F;
            this.tbxSchedBreakStart3.Width = 0.7913389F;
            // 
            // tbxSchedBreakEnd3
            // 
            this.tbxSchedBreakEnd3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.tbxSchedBreakEnd3.DataField = "SchedBreakEnd3";
            this.tbxSchedBreakEnd3.Height = 0.1771654F;
            this.tbxSchedBreakEnd3.Left = 6.87F;
            this.tbxSchedBreakEnd3.Name = "tbxSchedBreakEnd3";
            this.tbxSchedBreakEnd3.OutputFormat = resources.GetString( "tbxSchedBreakEnd3.OutputFormat" );
            this.tbxSchedBreakEnd3.Style = "text-align: center";
            this.tbxSchedBreakEnd3.Text = null;
            this.tbxSchedBreakEnd3.Top = 0F;
            this.tbxSchedBreakEnd3.Width = 0.7913389F;
            // 
            // tbxActualBreakStart3
            // 
            this.tbxActualBreakStart3.DataField = "ActualBreakStart3";
            this.tbxActualBreakStart3.Height = 0.1771654F;
            this.tbxActualBreakStart3.Left = 6.079F;
            this.tbxActualBreakStart3.Name = "tbxActualBreakStart3";
            this.tbxActualBreakStart3.OutputFormat = resources.GetString( "tbxActualBreakStart3.OutputFormat" );
            this.tbxActualBreakStart3.Style = "text-align: center";
            this.tbxActualBreakStart3.Text = null;
            this.tbxActualBreakStart3.Top = 0.177F;
            this.tbxActualBreakStart3.Width = 0.7913389F;
            // 
            // tbxActualBreakEnd3
            // 
            this.tbxActualBreakEnd3.DataField = "ActualBreakEnd3";
            this.tbxActualBreakEnd3.Height = 0.1771654F;
            this.tbxActualBreakEnd3.Left = 6.87F;
            this.tbxActualBreakEnd3.Name = "tbxActualBreakEnd3";
            this.tbxActualBreakEnd3.OutputFormat = resources.GetString( "tbxActualBreakEnd3.OutputFormat" );
            this.tbxActualBreakEnd3.Style = "text-align: center";
            this.tbxActualBreakEnd3.Text = null;
            this.tbxActualBreakEnd3.Top = 0.177F;
            this.tbxActualBreakEnd3.Width = 0.7913389F;
            // 
            // textBox3
            // 
            this.textBox3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox3.Height = 0.1771654F;
            this.textBox3.Left = 6.865F;
            this.textBox3.Name = "textBox3";
            this.textBox3.OutputFormat = resources.GetString( "textBox3.OutputFormat" );
            this.textBox3.Style = "text-align: center";
            this.textBox3.Text = null;
            this.textBox3.Top = 0F;
            this.textBox3.Width = 0.7913389F;
            // 
            // textBox4
            // 
            this.textBox4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox4.Height = 0.1771654F;
            this.textBox4.Left = 7.656F;
            this.textBox4.Name = "textBox4";
            this.textBox4.OutputFormat = resources.GetString( "textBox4.OutputFormat" );
            this.textBox4.Style = "text-align: center";
            this.textBox4.Text = null;
            this.textBox4.Top = 0F;
            this.textBox4.Width = 0.7913389F;
            // 
            // textBox5
            // 
            this.textBox5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox5.Height = 0.1771654F;
            this.textBox5.Left = 6.869F;
            this.textBox5.Name = "textBox5";
            this.textBox5.OutputFormat = resources.GetString( "textBox5.OutputFormat" );
            this.textBox5.Style = "text-align: center";
            this.textBox5.Text = null;
            this.textBox5.Top = 0F;
            this.textBox5.Width = 0.7913389F;
            // 
            // textBox6
            // 
            this.textBox6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
            this.textBox6.Height = 0.1771654F;
            this.textBox6.Left = 7.656F;
            this.textBox6.Name = "textBox6";
            this.textBox6.OutputFormat = resources.GetString( "textBox6.OutputFormat" );
            this.textBox6.Style = "text-align: center";
            this.textBox6.Text = null;
            this.textBox6.Top = 0F;
            this.textBox6.Width = 0.7913389F;
            // 
            // label2
            // 
            this.label2.Height = 0.2F;
            this.label2.HyperLink = null;
            this.label2.Left = 0.083F;
            this.label2.Name = "label2";
            this.label2.Style = "";
            this.label2.Text = "(*) Indicates the break was paid.";
            this.label2.Top = 0.24F;
            this.label2.Width = 9.159F;
            // 
            // ActualsToScheduledVarianceReport
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.3937008F;
            this.PageSettings.Margins.Left = 0.1968504F;
            this.PageSettings.Margins.Right = 0.1968504F;
            this.PageSettings.Margins.Top = 0.3937008F;
            this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 9.362091F;
            this.Sections.Add( this.reportHeader );
            this.Sections.Add( this.pageHeader );
            this.Sections.Add( this.areaGroupHeader );
            this.Sections.Add( this.employeeGroupHeader );
            this.Sections.Add( this.detail );
            this.Sections.Add( this.employeeGroupFooter );
            this.Sections.Add( this.areaGroupFooter );
            this.Sections.Add( this.pageFooter );
            this.Sections.Add( this.reportFooter );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-family: \"Tahoma\"; ddo-char-set: 204; font-size: 8pt", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 16pt; font-weight: bold; ddo-char-set: 204", "Heading1", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 14pt; font-weight: bold; font-style: italic; font-family: \"Tahoma\"; ddo-char-set: 204", "Heading2", "Normal" ) );
            this.StyleSheet.Add( new DDCssLib.StyleSheetRule( "font-size: 13pt; font-weight: bold; ddo-char-set: 204", "Heading3", "Normal" ) );
            this.ReportStart += new System.EventHandler( this.ActualsToScheduledVarianceReport_ReportStart );
            this.NoData += new System.EventHandler( this.ActualsToScheduledVarianceReport_NoData );
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxScheduledActualVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartBreak1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndBreak1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHStartBreak2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHEndBreak2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHApprover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPHDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedShiftDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxApprover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualShiftDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxVarianceShiftDuration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExplanation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxReportTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRScheduled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRScheduledTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRActualTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxRVarianceTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAreaName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAreaTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAScheduled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAScheduledTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAActualTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxAVarianceTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployeeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEmployeeTotals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEScheduled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEScheduledTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEActual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEActualTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEVariance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxEVarianceTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxBlank7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakStart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxSchedBreakEnd3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakStart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxActualBreakEnd3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
        #endregion
    }
}
