/*
 * Lists, per area and day, the roster's shifts and hours beside those of its template, drawn from
 * RPT_RosterVarianceSummary. ReportStart works out the period and filters from the shared report
 * parameters and binds the result table. NoData cancels an empty run, PageStart refreshes the
 * explanation on every page, and detail_Format fills the only unbound column row by row. Rows are
 * grouped on Area, with hour totals for each area.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.Reports.RosterVarianceSummary
{
    /// <summary>
    /// For each area and day, the shifts and hours of the roster against those of the template it was
    /// created from (RPT_RosterVarianceSummary), with the difference in hours; grouped by area.
    /// </summary>
    public class RosterVarianceSummaryReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterVarianceSummaryReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private TextBox txtVariance;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public RosterVarianceSummaryReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void RosterVarianceSummaryReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // Department and area filters, the site and the period bounds go to the procedure as
            // alternating parameter names and values.
            DataTable table = ReportFunctions.Fill("exec RPT_RosterVarianceSummary @DepartmentFilter,@AreaFilter,@SiteId,@Begin,@End",
                "@DepartmentFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter),
                "@AreaFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AreaFilter),
                "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@End", end);
            log.DebugFormat("RPT_RosterVarianceSummary: {0} rows", table.Rows.Count);
            DataSource = table;
        }

        /// <summary>The roster's hours less the template's.</summary>
        private void detail_Format(object sender, EventArgs e)
        {
            // Example: Hours 37.5 and TemplateHours 40 give -2.5, printed as -2.50 by the box's
            // 0.00 format; the box has no DataField, so the engine does not overwrite this value.
            txtVariance.Value = Convert.ToDecimal(Fields["Hours"].Value) - Convert.ToDecimal(Fields["TemplateHours"].Value);
        }

        private void RosterVarianceSummaryReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void RosterVarianceSummaryReport_NoData(object sender, EventArgs e)
        {
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// The footer totals are summed over groupHeader1, so they restart at each change of Area;
        /// a new group begins whenever Area differs from the previous row, so each area's rows must
        /// arrive together.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Roster Variance Summary", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1.6F, true), C.Label("Shifts", 1.9F, 1F, 0.8F, true), C.Label("Hours", 2.7F, 1F, 0.8F, true),
                C.Label("Template Shifts", 3.5F, 1F, 1.2F, true), C.Label("Template Hours", 4.7F, 1F, 1.2F, true), C.Label("Variance", 5.9F, 1F, 0.9F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Area", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("Area", 0.1F, 0.05F, 4F));
            txtVariance = C.Field("Variance", 5.9F, 0F, 0.9F, "0.00");
            txtVariance.DataField = null;
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Date", 0.3F, 0F, 1.6F, "ddd dd/MM/yyyy"), C.Field("Shifts", 1.9F, 0F, 0.8F),
                C.Field("Hours", 2.7F, 0F, 0.8F, "0.00"), C.Field("TemplateShifts", 3.5F, 0F, 1.2F), C.Field("TemplateHours", 4.7F, 0F, 1.2F, "0.00"), txtVariance });
            detail.Format += new EventHandler(detail_Format);
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.3F };
            groupFooter1.Controls.AddRange(new ARControl[] { C.Total("Hours", "groupHeader1", 2.7F, 0.05F, 0.8F, "0.00"),
                C.Total("TemplateHours", "groupHeader1", 4.7F, 0.05F, 1.2F, "0.00") });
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
            ReportStart += new EventHandler(RosterVarianceSummaryReport_ReportStart);
            PageStart += new EventHandler(RosterVarianceSummaryReport_PageStart);
            NoData += new EventHandler(RosterVarianceSummaryReport_NoData);
        }
    }
}
