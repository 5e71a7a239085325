/*
 * Builds an A4 timesheet report that lists the period's shifts grouped by area. On ReportStart it
 * runs RPT_ActualsTimeSheet with staff fixed at "0", the department and area filters, four dates
 * (DBNull when not given), and the sort, user and group values. It then sorts the rows by area,
 * date and start time and binds a copy of them as the data source. Each detail row prints its end
 * time, or "Till Req." when TillRequired is set. An empty result cancels the report. The page
 * header shows the explanation parameter and the footer shows the standard footer text.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.RosterTimesheetAlternate
{
    /// <summary>
    /// The roster timesheet by department or area: the shifts of the period (RPT_ActualsTimeSheet, as the
    /// employee report reads them) grouped by area, a row a shift with date, employee, duty, start,
    /// finish ("Till Req." for a shift that ends when no longer needed) and break minutes, with boxes
    /// for the hours worked.
    /// </summary>
    public class RosterTimeSheetAltLocationReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterTimeSheetAltLocationReport));
        /// <summary>
        /// Set by the constructor after the layout is built, and read by ReportStart, PageStart and
        /// Date for every parameter.
        /// </summary>
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        /// <summary>
        /// Kept as a field so detail_Format can overwrite the text of this bound box on rows with
        /// TillRequired set.
        /// </summary>
        private TextBox txtEndTime;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public RosterTimeSheetAltLocationReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void RosterTimeSheetAltLocationReport_ReportStart(object sender, EventArgs e)
        {
            DataTable table = ReportFunctions.Fill("exec RPT_ActualsTimeSheet @Staff,@Departments,@Areas,@Weekending,@OnDate,@RangeBegin,@RangeEnd,@SortBy,@UserId,@GroupId",
                "@Staff", "0",
                "@Departments", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter),
                "@Areas", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AreaFilter),
                "@Weekending", Date(DefaultParameters.Weekending), "@OnDate", Date(DefaultParameters.OnDate),
                "@RangeBegin", Date(DefaultParameters.RangeBegin), "@RangeEnd", Date(DefaultParameters.RangeEnd),
                "@SortBy", mReport.ReportParameters.GetObject(DefaultParameters.SortByField, String.Empty).ToString(),
                "@UserId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.UserId),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId));
            // AreaName must be the first sort key because groupHeader1 starts a new group each
            // time AreaName changes between consecutive rows. Unsorted rows would split one area
            // into several groups.
            table.DefaultView.Sort = "AreaName, RosterDetailDate, StartTime";
            log.DebugFormat("RPT_ActualsTimeSheet by location: {0} rows", table.Rows.Count);
            // ToTable copies the rows in the view's sort order. Binding the table itself would
            // ignore the Sort set above.
            DataSource = table.DefaultView.ToTable();
        }

        /// <summary>A date parameter, or DBNull when it is not given.</summary>
        private object Date(string name)
        {
            // GetValue runs only for a defined name, so an unset date reaches the procedure as
            // DBNull rather than as a default DateTime.
            return mReport.ReportParameters.IsDefined(name) ? (object)mReport.ReportParameters.GetValue<DateTime>(name) : DBNull.Value;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Convert.ToBoolean throws on a DBNull value, so every row from the procedure must
            // carry a TillRequired value.
            if (Convert.ToBoolean(Fields["TillRequired"].Value))
                txtEndTime.Text = "Till Req.";
        }

        private void RosterTimeSheetAltLocationReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void RosterTimeSheetAltLocationReport_NoData(object sender, EventArgs e)
        {
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Roster Time Sheet (Alternative)", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1F, true), C.Label("Employee", 1.3F, 1F, 1.8F, true), C.Label("Duty", 3.1F, 1F, 1.1F, true),
                C.Label("Start", 4.2F, 1F, 0.6F, true), C.Label("Finish", 4.8F, 1F, 0.7F, true), C.Label("Break", 5.5F, 1F, 0.5F, true),
                C.Label("Actual Hours", 6F, 1F, 1F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "AreaName", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("AreaName", 0.1F, 0.05F, 4F));
            txtEndTime = C.Field("EndTime", 4.8F, 0F, 0.7F, "HH:mm");
            detail = new Detail { Name = "detail", Height = 0.25F };
            detail.Controls.AddRange(new ARControl[] { C.Field("RosterDetailDate", 0.3F, 0F, 1F, "ddd dd/MM"), C.Field("FullName", 1.3F, 0F, 1.8F),
                C.Field("Duty", 3.1F, 0F, 1.1F), C.Field("StartTime", 4.2F, 0F, 0.6F, "HH:mm"), txtEndTime, C.Field("SchedBreakMinutes", 5.5F, 0F, 0.5F),
                new Label { Name = "lblHours", Left = 6F, Top = 0F, Width = 1F, Height = 0.2F } });
            detail.Controls[detail.Controls.Count - 1].Border.BottomStyle = BorderLineStyle.Solid;
            detail.Format += new EventHandler(detail_Format);
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.2F };
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(RosterTimeSheetAltLocationReport_ReportStart);
            PageStart += new EventHandler(RosterTimeSheetAltLocationReport_PageStart);
            NoData += new EventHandler(RosterTimeSheetAltLocationReport_NoData);
        }
    }
}
