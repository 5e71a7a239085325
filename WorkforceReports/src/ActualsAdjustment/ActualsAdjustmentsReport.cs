/*
 * Builds an ActiveReport of adjustments made to actual times over the report's period. At
 * ReportStart it reads the period and the sort field, then points the group header and the extra
 * per-row column at Employee or Area. It then runs the stored procedure with the filter, site and
 * date parameters and binds a copy of the rows sorted by group and then audit time. If no rows
 * come back, the report is cancelled. Each page's header shows the Explanation parameter, and its
 * footer shows the standard footer text.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.ActualsAdjustment
{
    /// <summary>
    /// The adjustments made to actual times in the period (RPT_ActualsAdjustments), grouped by
    /// employee or by area as the sort field chooses.
    /// </summary>
    public class ActualsAdjustmentsReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ActualsAdjustmentsReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private TextBox txtGroup;
        private Detail detail;
        private TextBox txtOther;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public ActualsAdjustmentsReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void ActualsAdjustmentsReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // Grouped by the sort field's column (Employee or Area); the other one is shown per row.
            string sortBy = mReport.ReportParameters.GetObject(DefaultParameters.SortByField, "Employee").ToString();
            // Any sort value other than Area, compared without regard to case, groups the report
            // by Employee.
            string group = sortBy.Equals("Area", StringComparison.OrdinalIgnoreCase) ? "Area" : "Employee";
            groupHeader1.DataField = txtGroup.DataField = group;
            // Whichever of the two columns is not the group is shown on each row, at the right.
            txtOther.DataField = group == "Area" ? "Employee" : "Area";

            DataTable table = ReportFunctions.Fill("exec RPT_ActualsAdjustments @EmployeeFilter,@DepartmentFilter,@AreaFilter,@AdjustmentReasonFilter,@SiteId,@Begin,@Until",
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@DepartmentFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter),
                "@AreaFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AreaFilter),
                "@AdjustmentReasonFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AdjustmentReasonFilter),
                "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId),
                "@Begin", begin, "@Until", end.AddDays(1));
            // Sorting on the group column keeps each group's rows together, which the group header
            // needs because it starts a new group whenever its DataField value changes. ToTable
            // fixes this sorted order in a new table for binding.
            table.DefaultView.Sort = group + ", AuditDateTime";
            log.DebugFormat("RPT_ActualsAdjustments: {0} rows", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        private void ActualsAdjustmentsReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void ActualsAdjustmentsReport_NoData(object sender, EventArgs e)
        {
            // Cancel stops the report when the query returned no rows.
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// Builds the sections for an A4 page. The group field starts out bound to Employee, and
        /// ReportStart rebinds it before any data is read.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Actuals Adjustment", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Adjusted", 0.1F, 1F, 1.3F, true), C.Label("Before", 1.4F, 1F, 1.4F, true), C.Label("After", 2.8F, 1F, 1.4F, true),
                C.Label("Reason", 4.2F, 1F, 1.3F, true), C.Label("By", 5.5F, 1F, 0.9F, true) });
            txtGroup = C.Field("Employee", 0.1F, 0.05F, 4F);
            txtGroup.Style += "; font-weight: bold";
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Employee", Height = 0.3F };
            groupHeader1.Controls.Add(txtGroup);
            txtOther = C.Field("Area", 6.4F, 0F, 1.3F);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] {
                C.Field("AuditDateTime", 0.1F, 0F, 1.3F, "dd/MM/yy HH:mm"),
                C.Field("InitialStartTime", 1.4F, 0F, 0.7F, "HH:mm"), C.Field("InitialEndTime", 2.1F, 0F, 0.7F, "HH:mm"),
                C.Field("AdjStartTime", 2.8F, 0F, 0.7F, "HH:mm"), C.Field("AdjEndTime", 3.5F, 0F, 0.7F, "HH:mm"),
                C.Field("Reason", 4.2F, 0F, 1.3F), C.Field("AdjustedBy", 5.5F, 0F, 0.9F), txtOther });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.1F };
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            Sections.Add(pageHeader);
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            Sections.Add(pageFooter);
            ReportStart += new EventHandler(ActualsAdjustmentsReport_ReportStart);
            PageStart += new EventHandler(ActualsAdjustmentsReport_PageStart);
            NoData += new EventHandler(ActualsAdjustmentsReport_NoData);
        }
    }
}
