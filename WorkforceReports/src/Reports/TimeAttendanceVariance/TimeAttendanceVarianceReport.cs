/*
 * Builds a listing of shifts for each employee from the shared RosterShifts query, with scheduled,
 * clocked and actual times and the minutes of variance. ReportStart filters and sorts the query's
 * table and binds a copy, and NoData cancels when that copy is empty. detail_Format reformats the
 * clock columns and computes the unbound variance for each row. Groups break on Fullname, which
 * relies on the sort done in ReportStart.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.Reports.TimeAttendanceVariance
{
    /// <summary>
    /// Each shift of the period with its scheduled, clocked (before any adjustment) and actual times, the
    /// minutes the actual hours differ from the scheduled and the user who approved it
    /// (RPT_RosterShifts), grouped by employee; the security user filter chooses the approvers.
    /// </summary>
    public class TimeAttendanceVarianceReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(TimeAttendanceVarianceReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private TextBox txtVariance;
        private TextBox txtClockOn;
        private TextBox txtClockOff;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public TimeAttendanceVarianceReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void TimeAttendanceVarianceReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            DataTable table = ReportFunctions.RosterShifts(mReport.ReportParameters, begin, end, DefaultParameters.SecurityUserFilter);
            // Rows without an EmployeeId are dropped, and the sort puts each employee's shifts
            // together in date and start-time order, which the Fullname group header needs.
            table.DefaultView.RowFilter = "EmployeeId IS NOT NULL";
            table.DefaultView.Sort = "Fullname, rosterdetaildate, StartTime";
            log.DebugFormat("Time & attendance variance: {0} shifts", table.DefaultView.Count);
            // ToTable copies only the filtered rows, in sorted order, so the report sees neither
            // the dropped rows nor the table's original order; the logged count is that of the
            // view.
            DataSource = table.DefaultView.ToTable();
        }

        /// <summary>
        /// The clock times as times of day (the procedure gives them untyped: the first adjustment's
        /// time or the actual one), and the actual hours less the scheduled, in minutes; none before
        /// the shift is worked.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            foreach (TextBox clock in new[] { txtClockOn, txtClockOff })
                if (clock.Value != null)
                    clock.Text = Convert.ToDateTime(clock.Value).ToString("HH:mm");
            // Example: ActualHours 7.75 and Hours 8 give -0.25 hours, or -15 minutes; Math.Round
            // on a decimal rounds halves to even, so 0.5 minutes becomes 0 and 1.5 becomes 2.
            txtVariance.Value = Fields["ActualStartTime"].Value is DBNull || Fields["ActualStartTime"].Value == null ? null
                : (object)(int)Math.Round((Convert.ToDecimal(Fields["ActualHours"].Value) - Convert.ToDecimal(Fields["Hours"].Value)) * 60);
        }

        private void TimeAttendanceVarianceReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void TimeAttendanceVarianceReport_NoData(object sender, EventArgs e)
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
                C.Label("Time & Attendance Variance", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1F, true), C.Label("Scheduled", 1.3F, 1F, 1.2F, true), C.Label("Clocked", 2.5F, 1F, 1.2F, true),
                C.Label("Actual", 3.7F, 1F, 1.2F, true), C.Label("Variance", 4.9F, 1F, 0.8F, true), C.Label("Approved By", 5.7F, 1F, 1.5F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Fullname", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("Fullname", 0.1F, 0.05F, 4F));
            txtVariance = C.Field("Variance", 4.9F, 0F, 0.8F);
            txtVariance.DataField = null;
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("rosterdetaildate", 0.3F, 0F, 1F, "dd/MM/yy"),
                C.Field("StartTime", 1.3F, 0F, 0.6F, "HH:mm"), C.Field("EndTime", 1.9F, 0F, 0.6F, "HH:mm"),
                txtClockOn = C.Field("ClockOn", 2.5F, 0F, 0.6F, "HH:mm"), txtClockOff = C.Field("ClockOff", 3.1F, 0F, 0.6F, "HH:mm"),
                C.Field("ActualStartTime", 3.7F, 0F, 0.6F, "HH:mm"), C.Field("ActualEndTime", 4.3F, 0F, 0.6F, "HH:mm"), txtVariance,
                C.Field("ApprovedBy", 5.7F, 0F, 1.5F) });
            detail.Format += new EventHandler(detail_Format);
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
            ReportStart += new EventHandler(TimeAttendanceVarianceReport_ReportStart);
            PageStart += new EventHandler(TimeAttendanceVarianceReport_PageStart);
            NoData += new EventHandler(TimeAttendanceVarianceReport_NoData);
        }
    }
}
