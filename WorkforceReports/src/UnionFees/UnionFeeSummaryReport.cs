/*
 * Lists each employee's union fee deductions for one week, month to date or year to date. At
 * report start it reads the week ending and the mode and turns them into a count of weeks. It
 * fills the data source from RPT_UnionFees, filtered by the employee filter and the group. The
 * mode also sets the heading of the amount column, and the report footer totals that column. An
 * empty result cancels the report.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.UnionFees
{
    /// <summary>
    /// The union fees deducted from each employee (RPT_UnionFees): the weekly amount, and the amount for
    /// the week, the month to date or the year to date (Mode 0, 1, 2: the weeks ending in the month or year
    /// up to the week chosen), with their total.
    /// </summary>
    public class UnionFeeSummaryReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(UnionFeeSummaryReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        private Label lblAmount;
        private ReportFooter reportFooter;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public UnionFeeSummaryReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void UnionFeeSummaryReport_ReportStart(object sender, EventArgs e)
        {
            DateTime weekending = mReport.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending).Date;
            int mode = Convert.ToInt32(mReport.ReportParameters.GetObject(UnionFeeSummaryReportModel.ModeOption, 0));
            // The count is the number of weekly periods ending in the month or year up to the
            // chosen week ending. In mode 1, a week ending on the 15th gives (15+6)/7 = 3, for the
            // weeks ending on days 1–7, 8–14 and 15. In mode 2, day of year 10 gives 16/7 = 2.
            // Mode 0, or any other value, gives 1.
            int weeks = mode == 1 ? (weekending.Day + 6) / 7 : mode == 2 ? (weekending.DayOfYear + 6) / 7 : 1;
            // This heading must follow the same mode test as the week count, or the column would
            // be labelled for a different period than it sums.
            lblAmount.Text = mode == 1 ? "Month to date" : mode == 2 ? "Year to date" : "Week";
            DataTable table = ReportFunctions.Fill("exec RPT_UnionFees @EmployeeFilter,@GroupId,@Weeks",
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Weeks", weeks);
            log.DebugFormat("RPT_UnionFees: {0} rows", table.Rows.Count);
            DataSource = table;
        }

        private void UnionFeeSummaryReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void UnionFeeSummaryReport_NoData(object sender, EventArgs e)
        {
            // With no rows the report is cancelled instead of printing only headers.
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
            lblAmount = C.Label("Week", 5.6F, 1F, 1.2F, true);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Union Fees Summary Report", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Employee", 0.1F, 1F, 2.5F, true), C.Label("Fee", 2.6F, 1F, 2F, true), C.Label("Weekly", 4.6F, 1F, 1F, true), lblAmount });
            Sections.Add(pageHeader);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Employee", 0.1F, 0F, 2.5F), C.Field("Fee", 2.6F, 0F, 2F),
                C.Field("WeeklyAmount", 4.6F, 0F, 1F, "C"), C.Field("Amount", 5.6F, 0F, 1.2F, "C") });
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.3F };
            reportFooter.Controls.AddRange(new ARControl[] { C.Label("Total", 0.1F, 0.05F, 2.5F, true), C.Total("Amount", null, 5.6F, 0.05F, 1.2F, "C") });
            Sections.Add(detail);
            Sections.Add(reportFooter);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(UnionFeeSummaryReport_ReportStart);
            PageStart += new EventHandler(UnionFeeSummaryReport_PageStart);
            NoData += new EventHandler(UnionFeeSummaryReport_NoData);
        }
    }
}
