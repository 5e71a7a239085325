/*
 * Builds a grid of scheduled hours per employee. On report start it decides how many day columns
 * to show: 7 with a roster template filter, otherwise the period's days capped at Days. It labels
 * those headers, hides the unused columns, and adds each shift's Hours to its employee's row, both
 * in the DayIndex column and in Total. Rows are keyed by full name, so two employees with the same
 * name share a row. ReportStart writes to the label and textbox arrays, which InitializeComponent
 * fills in the constructor beforehand.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.ScheduledHours
{
    /// <summary>
    /// The scheduled hours (leave not included) of each employee on each day of the period, up to 14
    /// days, as a grid with the employee's total (RPT_RosterShifts); with roster templates chosen, the
    /// days of the templates' week from the period's first day.
    /// </summary>
    public class ScheduleHoursReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ScheduleHoursReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        /// <summary>
        /// Index i of each array holds column i's header label, detail field and report-footer
        /// total.
        /// </summary>
        private Label[] lblDays = new Label[Days];
        private TextBox[] txtDays = new TextBox[Days];
        private TextBox[] txtTotals = new TextBox[Days];
        private ReportFooter reportFooter;
        private const int Days = 14;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public ScheduleHoursReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void ScheduleHoursReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            bool templates = mReport.ReportParameters.IsDefined(DefaultParameters.RosterTemplateFilter);
            // A 10-day period gives 10 columns and a 30-day period gives 14; with templates it is
            // always 7.
            int days = templates ? 7 : Math.Min(Days, (end - begin).Days + 1);
            DataTable shifts = ReportFunctions.RosterShifts(mReport.ReportParameters, begin, end);

            DataTable table = new DataTable();
            table.Columns.Add("Employee", typeof(string));
            // All Days columns are added even when hidden, so every detail and total field bound
            // to "Day" + i always finds its column.
            for (int i = 0; i < Days; i++)
            {
                table.Columns.Add("Day" + i, typeof(decimal));
                // Unused headers are cleared to null; with templates only the weekday name is
                // shown.
                lblDays[i].Text = i < days ? begin.AddDays(i).ToString(templates ? "ddd" : "ddd dd") : null;
                txtDays[i].Visible = txtTotals[i].Visible = i < days;
            }
            table.Columns.Add("Total", typeof(decimal));
            // The key makes Rows.Find look up an employee's row by Fullname.
            table.PrimaryKey = new[] { table.Columns["Employee"] };
            foreach (DataRow shift in shifts.Rows)
            {
                int day = DayIndex(begin, Convert.ToDateTime(shift["rosterdetaildate"]), templates);
                // Skips shifts with no employee and shifts past the last shown column, such as day
                // 15 of a 20-day period.
                if (shift["EmployeeId"] == DBNull.Value || day >= days)
                    continue;
                DataRow row = table.Rows.Find(shift["Fullname"]);
                if (row == null)
                {
                    row = table.NewRow();
                    row["Employee"] = shift["Fullname"];
                    // Total starts at 0 so it can be cast directly, while day cells stay DBNull
                    // and print blank on days with no shifts.
                    row["Total"] = 0m;
                    table.Rows.Add(row);
                }
                decimal hours = Convert.ToDecimal(shift["Hours"]);
                // An empty cell counts as 0 on the first shift of that day.
                row["Day" + day] = (row["Day" + day] == DBNull.Value ? 0m : (decimal)row["Day" + day]) + hours;
                row["Total"] = (decimal)row["Total"] + hours;
            }
            table.DefaultView.Sort = "Employee";
            log.DebugFormat("Scheduled hours: {0} employees", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        /// <summary>
        /// The column of a shift's date: the days from the period's first day or, for a template's
        /// shift, from the first day's day of the week.
        /// </summary>
        internal static int DayIndex(DateTime begin, DateTime date, bool template)
        {
            // Example: begin is a Wednesday (3) and the template shift is on a Monday (1), so (1 -
            // 3 + 7) % 7 = 5, the sixth column; a Wednesday shift gives 0.
            return template ? ((int)date.DayOfWeek - (int)begin.DayOfWeek + 7) % 7 : (date.Date - begin).Days;
        }

        private void ScheduleHoursReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void ScheduleHoursReport_NoData(object sender, EventArgs e)
        {
            // Cancels the report rather than rendering one with no rows.
            Cancel();
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        /// <summary>
        /// Day columns step 0.42 inches from 1.7, so column 13 starts at 1.7 + 13 × 0.42 = 7.16 and
        /// ends at 7.58, just before Total at 7.6.
        /// </summary>
        private void InitializeComponent()
        {
            pageHeader = new PageHeader { Name = "pageHeader", Height = 1.3F };
            lblExplanation = C.Label(String.Empty, 0.1F, 0.45F, 7F);
            pageHeader.Controls.AddRange(new ARControl[] {
                C.Label("Scheduled Hours", 0.1F, 0.05F, 5F, true), lblExplanation, C.Label("Employee", 0.1F, 1F, 1.6F, true),
                C.Label("Total", 7.6F, 1F, 0.5F, true) });
            Sections.Add(pageHeader);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.Add(C.Field("Employee", 0.1F, 0F, 1.6F));
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0.3F };
            reportFooter.Controls.Add(C.Label("Total", 0.1F, 0.05F, 1.6F, true));
            for (int i = 0; i < Days; i++)
            {
                lblDays[i] = C.Label("Day" + i, 1.7F + i * 0.42F, 1F, 0.42F, true);
                pageHeader.Controls.Add(lblDays[i]);
                txtDays[i] = C.Field("Day" + i, 1.7F + i * 0.42F, 0F, 0.42F, "0.0#");
                detail.Controls.Add(txtDays[i]);
                txtTotals[i] = C.Total("Day" + i, null, 1.7F + i * 0.42F, 0.05F, 0.42F, "0.0#");
                reportFooter.Controls.Add(txtTotals[i]);
            }
            detail.Controls.Add(C.Field("Total", 7.6F, 0F, 0.5F, "0.0#"));
            reportFooter.Controls.Add(C.Total("Total", null, 7.6F, 0.05F, 0.5F, "0.0#"));
            Sections.Add(detail);
            Sections.Add(reportFooter);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(ScheduleHoursReport_ReportStart);
            PageStart += new EventHandler(ScheduleHoursReport_PageStart);
            NoData += new EventHandler(ScheduleHoursReport_NoData);
        }
    }
}
