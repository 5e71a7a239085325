/*
 * Lists the shifts rostered in the chosen period, one line each, grouped by employee, area or
 * department. Each group ends with a total of its hours. At report start the Group By choice picks
 * the grouping column, and the Sort By choice picks the order within each group. The shifts come
 * from ReportFunctions.RosterShifts and are sorted through the table's default view. A sorted copy
 * of that view becomes the data source.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.WeeklySchedule
{
    /// <summary>
    /// Where the employees are scheduled to work in the period (RPT_RosterShifts): date, employee, area,
    /// duty, start, finish, break minutes and hours of each shift, grouped by employee, area or
    /// department (Group By) with each group's hours, and sorted by time, employee or duty within it.
    /// </summary>
    public class WeeklyScheduleReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WeeklyScheduleReport));
        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private TextBox txtGroup;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public WeeklyScheduleReport(ReportModel.Report report)
        {
            InitializeComponent();
            mReport = report;
        }

        private void WeeklyScheduleReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(mReport.ReportParameters, out begin, out end);
            string groupBy = mReport.ReportParameters.GetObject(DefaultParameters.GroupByField, "Employee").ToString();
            // This maps the Group By choice to a column. "Area" groups on AreaName and
            // "Department" on Department; anything else, including the default "Employee", groups
            // on Fullname.
            string group = groupBy == "Area" ? "AreaName" : groupBy == "Department" ? "Department" : "Fullname";
            string sortBy = mReport.ReportParameters.GetObject(DefaultParameters.SortByField, "TIME").ToString().ToUpperInvariant();
            // The group header breaks whenever this column's value changes. Only because the sort
            // below puts the same column first does each value form a single group.
            groupHeader1.DataField = txtGroup.DataField = group;

            DataTable table = ReportFunctions.RosterShifts(mReport.ReportParameters, begin, end);
            // Rows are ordered by group first, then by date, then by the chosen order. For
            // example, grouping by area with sort DUTY gives "AreaName, rosterdetaildate, Duty,
            // StartTime". Any sort other than EMPLOYEE or DUTY orders by start time, then name.
            table.DefaultView.Sort = group + ", rosterdetaildate, " + (sortBy == "EMPLOYEE" ? "Fullname, StartTime" : sortBy == "DUTY" ? "Duty, StartTime" : "StartTime, Fullname");
            log.DebugFormat("Weekly schedule: {0} shifts", table.Rows.Count);
            // ToTable copies the rows in the view's sorted order. The report reads the copy, not
            // the unsorted table.
            DataSource = table.DefaultView.ToTable();
        }

        private void WeeklyScheduleReport_PageStart(object sender, EventArgs e)
        {
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void WeeklyScheduleReport_NoData(object sender, EventArgs e)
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
                C.Label("Weekly Schedule", 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label("Date", 0.3F, 1F, 1F, true), C.Label("Employee", 1.3F, 1F, 1.7F, true), C.Label("Area", 3F, 1F, 1.2F, true),
                C.Label("Duty", 4.2F, 1F, 1F, true), C.Label("Start", 5.2F, 1F, 0.6F, true), C.Label("Finish", 5.8F, 1F, 0.6F, true),
                C.Label("Break", 6.4F, 1F, 0.5F, true), C.Label("Hours", 6.9F, 1F, 0.6F, true) });
            Sections.Add(pageHeader);
            txtGroup = C.Field("Fullname", 0.1F, 0.05F, 4F);
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = "Fullname", Height = 0.3F };
            groupHeader1.Controls.Add(txtGroup);
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] { C.Field("rosterdetaildate", 0.3F, 0F, 1F, "ddd dd/MM"), C.Field("Fullname", 1.3F, 0F, 1.7F),
                C.Field("AreaName", 3F, 0F, 1.2F), C.Field("Duty", 4.2F, 0F, 1F), C.Field("StartTime", 5.2F, 0F, 0.6F, "HH:mm"),
                C.Field("EndTime", 5.8F, 0F, 0.6F, "HH:mm"), C.Field("SchedBreakMinutes", 6.4F, 0F, 0.5F), C.Field("Hours", 6.9F, 0F, 0.6F, "0.00") });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.3F };
            groupFooter1.Controls.AddRange(new ARControl[] { C.Label("Total", 5.8F, 0.05F, 1.1F, true), C.Total("Hours", "groupHeader1", 6.9F, 0.05F, 0.6F, "0.00") });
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
            ReportStart += new EventHandler(WeeklyScheduleReport_ReportStart);
            PageStart += new EventHandler(WeeklyScheduleReport_PageStart);
            NoData += new EventHandler(WeeklyScheduleReport_NoData);
        }
    }
}
