/*
 * Lists when each employee is unavailable. At report start it runs the weekly availability grid
 * and the leave days with one shared set of filters, turns both into rows of employee, sort key,
 * when, times and detail, then sorts and binds them. A grid row stands for a weekday with its
 * start and end times, and a leave row stands for a whole calendar day. The Sequence key puts
 * every grid row before every leave row within an employee. Pages refresh the explanation and the
 * footer, and an empty result cancels the run.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.EmployeeWeeklyAvailability
{
    /// <summary>
    /// The times each employee is not available: the availability grid's times a day of the week
    /// (RPT_WeeklyAvailability), then the leave on the employee's calendar in the period
    /// (RPT_LeaveDays), grouped by employee.
    /// </summary>
    public class WeeklyAvailabilityReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WeeklyAvailabilityReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public WeeklyAvailabilityReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void WeeklyAvailabilityReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // One list of name and value pairs feeds both Fill calls; the grid procedure's text
            // names only the first five, and the leave procedure's text names all seven.
            object[] filters = {
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@DepartmentFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter),
                "@AreaFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AreaFilter),
                "@EmployeeTypeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeTypeFilter),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Begin", begin, "@End", end };
            DataTable grid = ReportFunctions.Fill("exec RPT_WeeklyAvailability @EmployeeFilter,@DepartmentFilter,@AreaFilter,@EmployeeTypeFilter,@GroupId", filters);
            DataTable leave = ReportFunctions.Fill("exec RPT_LeaveDays @EmployeeFilter,@DepartmentFilter,@AreaFilter,@EmployeeTypeFilter,@GroupId,@Begin,@End", filters);

            // Employee, the order within the employee (the grid's days first, then the dates), the day
            // or date, the times and the detail.
            DataTable table = new DataTable();
            table.Columns.Add("Employee", typeof(string));
            table.Columns.Add("Sequence", typeof(DateTime));
            table.Columns.Add("When", typeof(string));
            table.Columns.Add("Times", typeof(string));
            table.Columns.Add("Detail", typeof(string));
            foreach (DataRow row in grid.Rows)
            {
                // The code is cast to DayOfWeek below, so 0 is Sunday and 6 is Saturday.
                int day = Convert.ToInt32(row["DayOfWeekCodeID"]);
                DateTime start = DateUtilities.EncodeTime(DateTime.MinValue, Convert.ToInt32(row["StartTime"]));
                DateTime finish = DateUtilities.EncodeTime(DateTime.MinValue, Convert.ToInt32(row["EndTime"]));
                // Sequence is DateTime.MinValue plus the day number plus the start time, so day 2
                // starting at 09:00 becomes MinValue plus two days and nine hours. These keys sort
                // by weekday, then by time, and always before any real leave date. A null
                // AvailString shows as Not available.
                table.Rows.Add(row["Fullname"], DateTime.MinValue.AddDays(day).Add(start.TimeOfDay), ((DayOfWeek)day).ToString(),
                    start.ToString("HH:mm") + " - " + finish.ToString("HH:mm"), row["AvailString"] == DBNull.Value ? "Not available" : row["AvailString"]);
            }
            foreach (DataRow row in leave.Rows)
            {
                DateTime date = Convert.ToDateTime(row["CalendarDate"]);
                // Leave rows use the real date as Sequence, show All day as the times and give the
                // leave type as the detail.
                table.Rows.Add(row["Fullname"], date, date.ToString("ddd dd/MM/yyyy"), "All day", row["LeaveType"]);
            }
            table.DefaultView.Sort = "Employee, Sequence";
            log.DebugFormat("Weekly availability: {0} rows", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        private void WeeklyAvailabilityReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void WeeklyAvailabilityReport_NoData(object sender, EventArgs e)
        {
            // Stops the run when the table has no rows, so no empty report is printed.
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
                C.Label("Weekly Availability Grid", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Day", 0.3F, 1F, 1.5F, true), C.Label("Times", 1.8F, 1F, 1.5F, true), C.Label("Detail", 3.3F, 1F, 3F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Employee", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("Employee", 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("When", 0.3F, 0F, 1.5F), C.Field("Times", 1.8F, 0F, 1.5F), C.Field("Detail", 3.3F, 0F, 3F) });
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
            ReportStart += new EventHandler(WeeklyAvailabilityReport_ReportStart);
            PageStart += new EventHandler(WeeklyAvailabilityReport_PageStart);
            NoData += new EventHandler(WeeklyAvailabilityReport_NoData);
        }
    }
}
