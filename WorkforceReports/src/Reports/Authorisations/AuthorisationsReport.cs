/*
 * Lists approved authorisations. At report start a single procedure call with the period, the
 * employee and duty manager filters, the site and the chosen type returns the rows. These are
 * bound as they come and grouped by ApprovedBy. Pages refresh the explanation and the footer, and
 * an empty result cancels the run.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.Reports.Authorisations
{
    /// <summary>
    /// The early starts and late finishes that duty managers approved in the period
    /// (RPT_Authorisations), of the type chosen, grouped by the approving manager.
    /// </summary>
    public class AuthorisationsReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(AuthorisationsReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public AuthorisationsReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void AuthorisationsReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            DataTable table = ReportFunctions.Fill("exec RPT_Authorisations @EmployeeFilter,@DutyManagerFilter,@SiteId,@Begin,@End,@AuthorisationType",
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@DutyManagerFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DutyManagerFilter),
                "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@End", end,
                "@AuthorisationType", Convert.ToInt32(mReport.ReportParameters.GetObject("AuthorisationType", 0)));
            log.DebugFormat("RPT_Authorisations: {0} rows", table.Rows.Count);
            // No sort is applied here, so the ApprovedBy groups follow the order the procedure
            // returns; a manager whose rows are not adjacent would open a second group.
            DataSource = table;
        }

        private void AuthorisationsReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void AuthorisationsReport_NoData(object sender, EventArgs e)
        {
            // Cancels the run when no rows come back.
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// The detail binds Authorisation under the Type heading and Scheduled under Rostered; the
        /// empty 0.1 inch group footer only leaves a gap after each manager.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Authorisations", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1.2F, true), C.Label("Employee", 1.5F, 1F, 2F, true), C.Label("Type", 3.5F, 1F, 1.1F, true),
                C.Label("Rostered", 4.6F, 1F, 0.8F, true), C.Label("Actual", 5.4F, 1F, 0.8F, true), C.Label("Minutes", 6.2F, 1F, 0.8F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "ApprovedBy", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("ApprovedBy", 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Date", 0.3F, 0F, 1.2F, "dd/MM/yyyy"), C.Field("Employee", 1.5F, 0F, 2F),
                C.Field("Authorisation", 3.5F, 0F, 1.1F), C.Field("Scheduled", 4.6F, 0F, 0.8F, "HH:mm"), C.Field("Actual", 5.4F, 0F, 0.8F, "HH:mm"),
                C.Field("Minutes", 6.2F, 0F, 0.8F) });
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
            ReportStart += new EventHandler(AuthorisationsReport_ReportStart);
            PageStart += new EventHandler(AuthorisationsReport_PageStart);
            NoData += new EventHandler(AuthorisationsReport_NoData);
        }
    }
}
