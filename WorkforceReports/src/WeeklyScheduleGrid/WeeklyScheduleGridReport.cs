/*
 * Lays out a week as a grid with one row per employee and one column per day. Each cell holds that
 * day's lines of text, and the row also carries the employee's weekly rostered hours. ReportStart
 * builds the grid in memory from the roster shifts for the seven days ending on the period's end.
 * It then optionally adds leave days and standing times not available, each as extra lines in the
 * cells. Row finds or creates an employee's row, and Add appends a line to one cell. The finished
 * grid, sorted by employee, becomes the data source. Options also control the breaks shown, the
 * hours column and the row height.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.WeeklyScheduleGrid
{
    /// <summary>
    /// A grid of the week: a row an employee, a column a day, each cell the employee's shifts that day
    /// (times and area, with their breaks when asked; RPT_RosterShifts), and when asked the employee's
    /// leave (RPT_LeaveDays), times not available (RPT_WeeklyAvailability) and weekly hours; extra line
    /// space makes the rows twice as high. With roster templates chosen, the templates' week.
    /// </summary>
    public class WeeklyScheduleGridReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WeeklyScheduleGridReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private Detail detail;
        private Label[] lblDays = new Label[7];
        private Label lblHours;
        private TextBox txtHours;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public WeeklyScheduleGridReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void WeeklyScheduleGridReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // The period's start is replaced so the grid always covers exactly the seven days
            // ending on the period's end, whatever start was chosen.
            begin = end.AddDays(-6);
            // When a roster template filter is given, the column headings show weekday names only
            // and leave is not added.
            bool templates = mReport.ReportParameters.IsDefined(DefaultParameters.RosterTemplateFilter);
            bool showBreaks = Option(DefaultParameters.ShowBreaks);
            lblHours.Visible = txtHours.Visible = Option(DefaultParameters.ShowWeeklyHours);
            // Extra space doubles the row height from 0.2 to 0.4 inches.
            detail.Height = Option(DefaultParameters.ExtraSpace) ? 0.4F : 0.2F;

            DataTable table = new DataTable();
            table.Columns.Add("Employee", typeof(string));
            for (int i = 0; i < 7; i++)
            {
                table.Columns.Add("Day" + i, typeof(string));
                lblDays[i].Text = begin.AddDays(i).ToString(templates ? "dddd" : "ddd dd/MM");
            }
            table.Columns.Add("Hours", typeof(decimal));
            // Rows are keyed by the employee's full name, which is what Row looks up.
            table.PrimaryKey = new[] { table.Columns["Employee"] };
            foreach (DataRow shift in ReportFunctions.RosterShifts(mReport.ReportParameters, begin, end).Rows)
            {
                // Shifts with no employee have no grid row and are skipped.
                if (shift["EmployeeId"] == DBNull.Value)
                    continue;
                // For example, the text can be "09:00-17:00 Bar", followed by " (12:00-12:30)" for
                // each break when breaks are shown.
                string text = Time(shift["StartTime"]) + "-" + Time(shift["EndTime"]) + " " + shift["AreaName"];
                if (showBreaks && shift["BreakStart1"] != DBNull.Value)
                    text += " (" + Time(shift["BreakStart1"]) + "-" + Time(shift["BreakEnd1"]) + ")";
                if (showBreaks && shift["BreakStart2"] != DBNull.Value)
                    text += " (" + Time(shift["BreakStart2"]) + "-" + Time(shift["BreakEnd2"]) + ")";
                DataRow row = Row(table, shift["Fullname"]);
                Add(row, ScheduledHours.ScheduleHoursReport.DayIndex(begin, Convert.ToDateTime(shift["rosterdetaildate"]), templates), text);
                // Every Hours value begins at zero in Row, so it can be added to here.
                row["Hours"] = (decimal)row["Hours"] + Convert.ToDecimal(shift["Hours"]);
            }
            // Both optional queries share this one parameter list, whose @Begin and @End are the
            // grid's own week.
            object[] filters = {
                "@EmployeeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeFilter),
                "@DepartmentFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter),
                "@AreaFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.AreaFilter),
                "@EmployeeTypeFilter", ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.EmployeeTypeFilter),
                "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Begin", begin, "@End", end };
            // Leave lines go in the cell of their calendar date, as offsets from the first day.
            if (Option(DefaultParameters.IncludeLeave) && !templates)
                foreach (DataRow leave in ReportFunctions.Fill("exec RPT_LeaveDays @EmployeeFilter,@DepartmentFilter,@AreaFilter,@EmployeeTypeFilter,@GroupId,@Begin,@End", filters).Rows)
                    Add(Row(table, leave["Fullname"]), (Convert.ToDateTime(leave["CalendarDate"]).Date - begin).Days, leave["LeaveType"].ToString());
            // Availability has a weekday code, not a date. Subtracting the first day's weekday and
            // adding 7 before taking the remainder keeps the column between 0 and 6. With a first
            // day of Wednesday (3), code 1 gives (1-3+7)%7 = 5, the sixth column.
            if (Option(DefaultParameters.IncludeAvailability))
                foreach (DataRow time in ReportFunctions.Fill("exec RPT_WeeklyAvailability @EmployeeFilter,@DepartmentFilter,@AreaFilter,@EmployeeTypeFilter,@GroupId", filters).Rows)
                    Add(Row(table, time["Fullname"]), (Convert.ToInt32(time["DayOfWeekCodeID"]) - (int)begin.DayOfWeek + 7) % 7, "N/A "
                        + Time(DateUtilities.EncodeTime(begin, Convert.ToInt32(time["StartTime"]))) + "-" + Time(DateUtilities.EncodeTime(begin, Convert.ToInt32(time["EndTime"]))));
            // Rows were added in order of first appearance; sorting the view and copying it orders
            // the grid by employee name.
            table.DefaultView.Sort = "Employee";
            log.DebugFormat("Weekly schedule grid: {0} employees", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        /// <summary>True when the option is set to "true" (Yes).</summary>
        private bool Option(string name)
        {
            // A parameter that is absent reads as false.
            return Convert.ToBoolean(mReport.ReportParameters.GetObject(name, false));
        }

        private static string Time(object value)
        {
            // A missing time prints as empty, so a shift without an end shows as "09:00- Bar".
            return value == DBNull.Value ? string.Empty : Convert.ToDateTime(value).ToString("HH:mm");
        }

        /// <summary>The employee's row, added when it is the first.</summary>
        private static DataRow Row(DataTable table, object employee)
        {
            // This is used for shifts, leave and availability alike, so an employee with only
            // leave or availability still gets a row.
            DataRow row = table.Rows.Find(employee);
            if (row == null)
            {
                row = table.NewRow();
                row["Employee"] = employee;
                // Hours starts at zero, so ReportStart can cast and add to it without a null
                // check.
                row["Hours"] = 0m;
                table.Rows.Add(row);
            }
            return row;
        }

        /// <summary>Adds a line to the employee's cell of the day (days outside the week are left out).</summary>
        private static void Add(DataRow row, int day, string text)
        {
            // Offsets outside 0 to 6, such as a date before the first day, are dropped, because
            // there is no such Day column.
            if (day < 0 || day > 6)
                return;
            // The first line fills an empty cell, and later lines follow on new lines. A shift and
            // then a leave day give "09:00-17:00 Bar", a line break and the leave type.
            row["Day" + day] = row["Day" + day] == DBNull.Value ? text : row["Day" + day] + Environment.NewLine + text;
        }

        private void WeeklyScheduleGridReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void WeeklyScheduleGridReport_NoData(object sender, EventArgs e)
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
                C.Label("Weekly Schedule Grid", 0.1F, 0.05F, 5F, true), lblExplanation, C.Label("Employee", 0.1F, 1F, 1.3F, true) });
            Sections.Add(pageHeader);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.Add(C.Field("Employee", 0.1F, 0F, 1.3F));
            for (int i = 0; i < 7; i++)
            {
                lblDays[i] = C.Label("Day" + i, 1.4F + i * 0.85F, 1F, 0.85F, true);
                pageHeader.Controls.Add(lblDays[i]);
                detail.Controls.Add(C.Field("Day" + i, 1.4F + i * 0.85F, 0F, 0.85F));
            }
            lblHours = C.Label("Hours", 7.35F, 1F, 0.5F, true);
            pageHeader.Controls.Add(lblHours);
            txtHours = C.Field("Hours", 7.35F, 0F, 0.5F, "0.0#");
            detail.Controls.Add(txtHours);
            Sections.Add(detail);
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0.3F };
            lblAsAt = C.Label("As at", 0.1F, 0.05F, 6F);
            pageFooter.Controls.Add(lblAsAt);
            pageFooter.Format += new EventHandler(pageFooter_Format);
            Sections.Add(pageFooter);
            PageSettings.PaperKind = System.Drawing.Printing.PaperKind.A4;
            PrintWidth = 7.8F;
            ReportStart += new EventHandler(WeeklyScheduleGridReport_ReportStart);
            PageStart += new EventHandler(WeeklyScheduleGridReport_PageStart);
            NoData += new EventHandler(WeeklyScheduleGridReport_NoData);
        }
    }
}
