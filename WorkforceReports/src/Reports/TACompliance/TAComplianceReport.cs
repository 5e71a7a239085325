/*
 * Summarises clock-record compliance for each site from RPT_TACompliance, for the period and group
 * held in the report parameters. ReportStart fetches and binds the table, NoData cancels when it
 * is empty, PageStart sets the explanation on every page and the page footer writes the standard
 * footer text. Each row is one site with no grouping, and the report footer sums every count
 * column across all rows.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.Reports.TACompliance
{
    /// <summary>
    /// For each site of the group chosen, the staffed shifts of the period, those with a clock record
    /// missing and those with an invalid break (RPT_TACompliance), with the group's totals.
    /// </summary>
    public class TAComplianceReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TAComplianceReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        private ReportFooter reportFooter;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public TAComplianceReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void TAComplianceReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // The site filter, group id and period bounds are passed as alternating parameter
            // names and values.
            DataTable table = ReportFunctions.Fill("exec RPT_TACompliance @SiteFilter,@GroupId,@Begin,@End",
                "@SiteFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.SiteFilter),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Begin", begin, "@End", end);
            log.DebugFormat("RPT_TACompliance: {0} rows", table.Rows.Count);
            DataSource = table;
        }

        private void TAComplianceReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void TAComplianceReport_NoData(object sender, EventArgs e)
        {
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// The totals are created with a null group, so they accumulate over the whole report
        /// rather than restarting; the 0 format prints them as whole counts.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Time and Attendance Compliance Summary", 0.1F, 0.05F, 6F, true), lblExplanation,
                C.Label("Site", 0.1F, 1F, 2.4F, true), C.Label("Shifts", 2.5F, 1F, 1F, true), C.Label("No Clock On", 3.5F, 1F, 1.2F, true),
                C.Label("No Clock Off", 4.7F, 1F, 1.2F, true), C.Label("Invalid Breaks", 5.9F, 1F, 1.2F, true) });
            Sections.Add(pageHeader);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Site", 0.1F, 0F, 2.4F), C.Field("Shifts", 2.5F, 0F, 1F),
                C.Field("MissingClockOn", 3.5F, 0F, 1.2F), C.Field("MissingClockOff", 4.7F, 0F, 1.2F), C.Field("InvalidBreaks", 5.9F, 0F, 1.2F) });
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.3F };
            reportFooter.Controls.AddRange(new ARControl[] { C.Label("Total", 0.1F, 0.05F, 2.4F, true), C.Total("Shifts", null, 2.5F, 0.05F, 1F, "0"),
                C.Total("MissingClockOn", null, 3.5F, 0.05F, 1.2F, "0"), C.Total("MissingClockOff", null, 4.7F, 0.05F, 1.2F, "0"),
                C.Total("InvalidBreaks", null, 5.9F, 0.05F, 1.2F, "0") });
            Sections.Add(detail);
            Sections.Add(reportFooter);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(TAComplianceReport_ReportStart);
            PageStart += new EventHandler(TAComplianceReport_PageStart);
            NoData += new EventHandler(TAComplianceReport_NoData);
        }
    }
}
