/*
 * Lists employees with their clocking PIN from RPT_TimeAttendancePinNumbers, filtered by the
 * employee filter and the group in the report parameters; unlike the period reports, it takes no
 * date range. ReportStart binds the table, detail_Format puts a placeholder in a blank PIN, NoData
 * cancels an empty run, and PageStart and the page footer set the explanation and the standard
 * footer text.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.Reports.TimeAttendancePinNumbers
{
    /// <summary>
    /// The group's current employees with the number each clocks on with (RPT_TimeAttendancePinNumbers);
    /// "Not assigned" where there is none.
    /// </summary>
    public class TimeAttendancePinNumbersReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TimeAttendancePinNumbersReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        private TextBox txtPinNumber;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public TimeAttendancePinNumbersReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void TimeAttendancePinNumbersReport_ReportStart(object sender, EventArgs e)
        {
            // Only the employee filter and the group id are sent; the procedure call has no @Begin
            // or @End.
            DataTable table = ReportFunctions.Fill("exec RPT_TimeAttendancePinNumbers @EmployeeFilter,@GroupId",
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId));
            log.DebugFormat("RPT_TimeAttendancePinNumbers: {0} rows", table.Rows.Count);
            DataSource = table;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Runs after the engine has filled the box from PinNumber, so a null or empty value
            // shows as Not assigned instead of a blank cell.
            if (string.IsNullOrEmpty(txtPinNumber.Text))
                txtPinNumber.Text = "Not assigned";
        }

        private void TimeAttendancePinNumbersReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void TimeAttendancePinNumbersReport_NoData(object sender, EventArgs e)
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
                C.Label("Time & Attendance PIN Numbers", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Employee", 0.1F, 1F, 3F, true), C.Label("PIN Number", 3.1F, 1F, 1.5F, true) });
            Sections.Add(pageHeader);
            txtPinNumber = C.Field("PinNumber", 3.1F, 0F, 1.5F);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Employee", 0.1F, 0F, 3F), txtPinNumber });
            detail.Format += new EventHandler(detail_Format);
            Sections.Add(detail);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(TimeAttendancePinNumbersReport_ReportStart);
            PageStart += new EventHandler(TimeAttendancePinNumbersReport_PageStart);
            NoData += new EventHandler(TimeAttendancePinNumbersReport_NoData);
        }
    }
}
