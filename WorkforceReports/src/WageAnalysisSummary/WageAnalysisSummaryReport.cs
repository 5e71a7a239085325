/*
 * For one week, shows per area the scheduled and actual wages and hours, the leave hours and the
 * revenue, with the site's totals. At report start it fills the data source from
 * RPT_WageAnalysisSummary for the site and the seven days ending on the chosen week ending. The
 * productive-hours toolbar flag is passed through to the procedure. Wage % is the only column not
 * bound to a field: it is worked out per row in detail_Format. That is also why the footer totals
 * every column except it.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.WageAnalysisSummary
{
    /// <summary>
    /// For each area of the site, the week's scheduled and actual wages and hours, paid leave hours
    /// (left out when the toolbar asks for productive hours only), actual revenue and the actual wages'
    /// share of it (RPT_WageAnalysisSummary), with the site's totals.
    /// </summary>
    public class WageAnalysisSummaryReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WageAnalysisSummaryReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        private TextBox txtWagePercent;
        private ReportFooter reportFooter;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public WageAnalysisSummaryReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void WageAnalysisSummaryReport_ReportStart(object sender, EventArgs e)
        {
            DateTime weekending = mReport.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending).Date;
            // @Begin is six days before the week ending and @Until is the day after it. For a week
            // ending on the 14th, they are the 8th and the 15th.
            DataTable table = ReportFunctions.Fill("exec RPT_WageAnalysisSummary @SiteId,@Weekending,@Begin,@Until,@ProductiveHoursOnly",
                "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Weekending", weekending,
                "@Begin", weekending.AddDays(-6), "@Until", weekending.AddDays(1),
                "@ProductiveHoursOnly", mReport.ReportParameters.GetValue<bool>(DefaultParameters.ProductiveHoursOnly));
            log.DebugFormat("RPT_WageAnalysisSummary: {0} rows", table.Rows.Count);
            DataSource = table;
        }

        /// <summary>The actual wages as a share of the actual revenue; none without revenue.</summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // The cleared DataField of txtWagePercent means this handler is its only source of a
            // value.
            decimal revenue = Convert.ToDecimal(Fields["Revenue"].Value);
            // With revenue zero, the cell is left empty rather than dividing by zero. Otherwise,
            // wages 300 over revenue 1200 give 0.25, which the "0.0%" format prints as 25.0%.
            txtWagePercent.Value = revenue == 0 ? null : (object)(Convert.ToDecimal(Fields["ActualWages"].Value) / revenue);
        }

        private void WageAnalysisSummaryReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void WageAnalysisSummaryReport_NoData(object sender, EventArgs e)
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
                C.Label("Wage Analysis Summary Report", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Area", 0.1F, 1F, 1.5F, true), C.Label("Sched Wages", 1.6F, 1F, 1F, true), C.Label("Actual Wages", 2.6F, 1F, 1F, true),
                C.Label("Sched Hrs", 3.6F, 1F, 0.8F, true), C.Label("Actual Hrs", 4.4F, 1F, 0.8F, true), C.Label("Leave Hrs", 5.2F, 1F, 0.7F, true),
                C.Label("Revenue", 5.9F, 1F, 1F, true), C.Label("Wage %", 6.9F, 1F, 0.7F, true) });
            Sections.Add(pageHeader);
            txtWagePercent = C.Field("WagePercent", 6.9F, 0F, 0.7F, "0.0%");
            txtWagePercent.DataField = null;
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Area", 0.1F, 0F, 1.5F), C.Field("ScheduledWages", 1.6F, 0F, 1F, "C"),
                C.Field("ActualWages", 2.6F, 0F, 1F, "C"), C.Field("ScheduledHours", 3.6F, 0F, 0.8F, "0.00"), C.Field("ActualHours", 4.4F, 0F, 0.8F, "0.00"),
                C.Field("LeaveHours", 5.2F, 0F, 0.7F, "0.00"), C.Field("Revenue", 5.9F, 0F, 1F, "C"), txtWagePercent });
            detail.Format += new EventHandler(detail_Format);
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.3F };
            reportFooter.Controls.AddRange(new ARControl[] { C.Label("Site", 0.1F, 0.05F, 1.5F, true),
                C.Total("ScheduledWages", null, 1.6F, 0.05F, 1F, "C"), C.Total("ActualWages", null, 2.6F, 0.05F, 1F, "C"),
                C.Total("ScheduledHours", null, 3.6F, 0.05F, 0.8F, "0.00"), C.Total("ActualHours", null, 4.4F, 0.05F, 0.8F, "0.00"),
                C.Total("LeaveHours", null, 5.2F, 0.05F, 0.7F, "0.00"), C.Total("Revenue", null, 5.9F, 0.05F, 1F, "C") });
            Sections.Add(detail);
            Sections.Add(reportFooter);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(WageAnalysisSummaryReport_ReportStart);
            PageStart += new EventHandler(WageAnalysisSummaryReport_PageStart);
            NoData += new EventHandler(WageAnalysisSummaryReport_NoData);
        }
    }
}
