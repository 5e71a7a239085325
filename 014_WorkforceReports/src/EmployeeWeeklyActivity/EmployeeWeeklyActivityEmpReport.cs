using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.EmployeeWeeklyActivity
{
    /// <summary>
    /// The rostered hours of the period with the paid leave of each employee, grouped by employee,
    /// with the employee's total (the rows of EmployeeWeeklyActivityAreaReport.Activity).
    /// </summary>
    public class EmployeeWeeklyActivityEmpReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmployeeWeeklyActivityEmpReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public EmployeeWeeklyActivityEmpReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void EmployeeWeeklyActivityEmpReport_ReportStart(object sender, EventArgs e)
        {
            DataTable table = EmployeeWeeklyActivityAreaReport.Activity(mReport);
            table.DefaultView.Sort = "Employee, Date, Area";
            log.DebugFormat("Employee activity by employee: {0} rows", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        private void EmployeeWeeklyActivityEmpReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void EmployeeWeeklyActivityEmpReport_NoData(object sender, EventArgs e)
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
                C.Label("Employee Activity", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Area", 0.3F, 1F, 2.2F, true), C.Label("Date", 2.5F, 1F, 1.2F, true),
                C.Label("Activity", 3.7F, 1F, 2F, true), C.Label("Hours", 5.7F, 1F, 0.8F, true) });
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Employee", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("Employee", 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] {
                C.Field("Area", 0.3F, 0F, 2.2F), C.Field("Date", 2.5F, 0F, 1.2F, "ddd dd/MM/yy"),
                C.Field("Activity", 3.7F, 0F, 2F), C.Field("Hours", 5.7F, 0F, 0.8F, "0.00") });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.3F };
            groupFooter1.Controls.AddRange(new ARControl[] {
                C.Label("Employee total", 3.7F, 0.05F, 2F, true), C.Total("Hours", "groupHeader1", 5.7F, 0.05F, 0.8F, "0.00") });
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
            ReportStart += new EventHandler(EmployeeWeeklyActivityEmpReport_ReportStart);
            PageStart += new EventHandler(EmployeeWeeklyActivityEmpReport_PageStart);
            NoData += new EventHandler(EmployeeWeeklyActivityEmpReport_NoData);
        }
    }
}
