/*
 * Builds the roster variance report. On report start it loads the period's roster shifts and keeps
 * those with an employee whose start or finish variance goes past the allowance in either
 * direction. It sorts them by area, date and start time and binds a copy as the data source. The
 * group header breaks on AreaName, so that sort is what keeps each area in one group. Page start
 * fills the explanation, the page footer writes the standard footer, and an empty result cancels
 * the report.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.RosterVariance
{
    /// <summary>
    /// The shifts of the period whose actual start or finish differs from the roster by more than the
    /// variance allowance (minutes), with both times and the differences (RPT_RosterShifts), grouped by
    /// area.
    /// </summary>
    public class RosterTimesVariancesReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterTimesVariancesReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public RosterTimesVariancesReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void RosterTimesVariancesReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // With no allowance set it defaults to 0, so any nonzero variance is shown.
            int allowance = Convert.ToInt32(mReport.ReportParameters.GetObject(DefaultParameters.VarianceAmount, 0));
            DataTable table = ReportFunctions.RosterShifts(mReport.ReportParameters, begin, end);
            // The comparisons are strict both ways: with an allowance of 10, variances of 10 and
            // -10 are left out, while 11 and -11 are kept.
            table.DefaultView.RowFilter = string.Format("EmployeeId IS NOT NULL AND (StartVariance > {0} OR StartVariance < -{0} OR EndVariance > {0} OR EndVariance < -{0})", allowance);
            // AreaName must lead the sort because the area group header starts a new group each
            // time the area changes.
            table.DefaultView.Sort = "AreaName, rosterdetaildate, StartTime";
            log.DebugFormat("Roster times variance: {0} shifts", table.DefaultView.Count);
            // ToTable copies only the filtered rows, in sorted order.
            DataSource = table.DefaultView.ToTable();
        }

        private void RosterTimesVariancesReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void RosterTimesVariancesReport_NoData(object sender, EventArgs e)
        {
            // Cancels the report rather than rendering one with no rows.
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
                C.Label("Roster Variance Report", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Employee", 0.3F, 1F, 1.8F, true), C.Label("Date", 2.1F, 1F, 1F, true), C.Label("Rostered", 3.1F, 1F, 1.2F, true),
                C.Label("Actual", 4.3F, 1F, 1.2F, true), C.Label("Start +/-", 5.5F, 1F, 0.8F, true), C.Label("Finish +/-", 6.3F, 1F, 0.8F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "AreaName", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("AreaName", 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Fullname", 0.3F, 0F, 1.8F), C.Field("rosterdetaildate", 2.1F, 0F, 1F, "dd/MM/yy"),
                C.Field("StartTime", 3.1F, 0F, 0.6F, "HH:mm"), C.Field("EndTime", 3.7F, 0F, 0.6F, "HH:mm"),
                C.Field("ActualStartTime", 4.3F, 0F, 0.6F, "HH:mm"), C.Field("ActualEndTime", 4.9F, 0F, 0.6F, "HH:mm"),
                C.Field("StartVariance", 5.5F, 0F, 0.8F), C.Field("EndVariance", 6.3F, 0F, 0.8F) });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.1F };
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
            ReportStart += new EventHandler(RosterTimesVariancesReport_ReportStart);
            PageStart += new EventHandler(RosterTimesVariancesReport_PageStart);
            NoData += new EventHandler(RosterTimesVariancesReport_NoData);
        }
    }
}
