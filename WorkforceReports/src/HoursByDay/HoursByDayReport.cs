/*
 * Totals hours per employee per day. At report start it widens a single chosen day to the seven
 * days ending on it and fetches the site's shifts and the leave days for the department filter.
 * Each assigned shift and each paid leave day is folded through Add into one row per employee and
 * date, which keeps the rostered, leave and total columns. The rows are then sorted by employee
 * and date and bound, so each employee forms one group with the week's sums in its footer.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.HoursByDay
{
    /// <summary>
    /// For each employee and day of the week that ends on the day chosen, the rostered hours of the
    /// site's shifts (RPT_RosterShifts) and the hours of paid leave (RPT_LeaveDays), with the day's total
    /// and the employee's totals for the week.
    /// </summary>
    public class HoursByDayReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(HoursByDayReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public HoursByDayReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void HoursByDayReport_ReportStart(object sender, EventArgs e)
        {
            // The day chosen ends the week listed; a range, where given, is listed as it is.
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            // A single day D becomes D minus six through D, seven days in all; a range whose ends
            // differ is used unchanged.
            if (begin == end)
                begin = end.AddDays(-6);
            object departments = ReportFunctions.GetFilter(mReport.ReportParameters, DefaultParameters.DepartmentFilter);
            DataTable shifts = ReportFunctions.Fill("exec RPT_RosterShifts NULL,@DepartmentFilter,NULL,NULL,NULL,NULL,@SiteId,@Begin,@End",
                "@DepartmentFilter", departments, "@SiteId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@End", end);
            DataTable leave = ReportFunctions.Fill("exec RPT_LeaveDays NULL,@DepartmentFilter,NULL,NULL,@GroupId,@Begin,@End",
                "@DepartmentFilter", departments, "@GroupId", mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Begin", begin, "@End", end);

            DataTable table = new DataTable();
            table.Columns.Add("Employee", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("RosteredHours", typeof(decimal));
            table.Columns.Add("LeaveHours", typeof(decimal));
            table.Columns.Add("TotalHours", typeof(decimal));
            foreach (DataRow row in shifts.Rows)
                if (row["EmployeeId"] != DBNull.Value)
                    Add(table, row["Fullname"], row["rosterdetaildate"], Convert.ToDecimal(row["Hours"]), 0m);
            // Unpaid leave is skipped, and paid leave adds its hours on the leave side only.
            foreach (DataRow row in leave.Rows)
                if (Convert.ToBoolean(row["IsLeavePaid"]))
                    Add(table, row["Fullname"], row["CalendarDate"], 0m, Convert.ToDecimal(row["LeaveHours"]));
            table.DefaultView.Sort = "Employee, Date";
            log.DebugFormat("Hours by day: {0} rows", table.Rows.Count);
            DataSource = table.DefaultView.ToTable();
        }

        /// <summary>Adds the hours to the employee's row of the day, made when it is the first.</summary>
        private static void Add(DataTable table, object employee, object date, decimal rostered, decimal leave)
        {
            // Scans every row for the same employee and date, so the cost grows with the table.
            // Since a row is only made when none matches, at most one row exists for each key.
            DataRow row = null;
            foreach (DataRow r in table.Rows)
                if (Equals(r["Employee"], employee) && Convert.ToDateTime(r["Date"]) == Convert.ToDateTime(date))
                    row = r;
            if (row == null)
                row = table.Rows.Add(employee, date, 0m, 0m, 0m);
            row["RosteredHours"] = (decimal)row["RosteredHours"] + rostered;
            row["LeaveHours"] = (decimal)row["LeaveHours"] + leave;
            // The total is recomputed from both sums on each call: a 7.5 hour shift and 4 hours of
            // paid leave on one day leave 7.5, 4 and 11.5.
            row["TotalHours"] = (decimal)row["RosteredHours"] + (decimal)row["LeaveHours"];
        }

        private void HoursByDayReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void HoursByDayReport_NoData(object sender, EventArgs e)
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
                C.Label("Hours by Day", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1.6F, true), C.Label("Rostered", 1.9F, 1F, 1F, true),
                C.Label("Leave", 2.9F, 1F, 1F, true), C.Label("Total", 3.9F, 1F, 1F, true) });
            Sections.Add(pageHeader);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Employee", Height = 0.3F };
            groupHeader1.Controls.Add(C.Field("Employee", 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("Date", 0.3F, 0F, 1.6F, "ddd dd/MM/yyyy"),
                C.Field("RosteredHours", 1.9F, 0F, 1F, "0.00"), C.Field("LeaveHours", 2.9F, 0F, 1F, "0.00"), C.Field("TotalHours", 3.9F, 0F, 1F, "0.00") });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.3F };
            groupFooter1.Controls.AddRange(new ARControl[] { C.Label("Week", 0.3F, 0.05F, 1.6F, true),
                C.Total("RosteredHours", "groupHeader1", 1.9F, 0.05F, 1F, "0.00"), C.Total("LeaveHours", "groupHeader1", 2.9F, 0.05F, 1F, "0.00"),
                C.Total("TotalHours", "groupHeader1", 3.9F, 0.05F, 1F, "0.00") });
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
            ReportStart += new EventHandler(HoursByDayReport_ReportStart);
            PageStart += new EventHandler(HoursByDayReport_PageStart);
            NoData += new EventHandler(HoursByDayReport_NoData);
        }
    }
}
