/*
 * Builds the area-grouped activity listing. At report start, Activity runs the two procedures for
 * the period and filters and merges assigned shifts and paid leave days into one five-column
 * table. The handler then sorts that table by mSort and binds it as the data source. The layout is
 * built from the title, group, column and sort strings given to the constructor, so the same class
 * can print the rows under another grouping. Every page refreshes the explanation label and the
 * footer, and a run with no rows is cancelled.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using log4net;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.EmployeeWeeklyActivity
{
    /// <summary>
    /// The rostered hours of the period with the paid leave of the employees, grouped by area, with
    /// each area's total (shifts from RPT_RosterShifts, leave from RPT_LeaveDays in the employee's
    /// default area). EmployeeWeeklyActivityEmpReport is the same report grouped by employee.
    /// </summary>
    public class EmployeeWeeklyActivityAreaReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmployeeWeeklyActivityAreaReport));
        private ReportModel.Report mReport;
        /// <summary>
        /// mGroup is both the group header's DataField and the prefix of the footer label, and
        /// mColumn is the detail column beside Date. mSort must begin with mGroup, because the
        /// group header breaks each time its field changes value, and unsorted rows would split one
        /// area into several groups.
        /// </summary>
        private readonly string mTitle, mGroup, mColumn, mSort;

        private PageHeader pageHeader;
        private Label lblExplanation;
        private GroupHeader groupHeader1;
        private Detail detail;
        private GroupFooter groupFooter1;
        private PageFooter pageFooter;
        private Label lblAsAt;

        public EmployeeWeeklyActivityAreaReport(ReportModel.Report report)
            : this(report, "Employee Activity by Area", "Area", "Employee", "Area, Employee, Date")
        {
        }

        /// <summary>The rows grouped by the group column, the other column beside each row.</summary>
        protected EmployeeWeeklyActivityAreaReport(ReportModel.Report report, string title, string group, string column, string sort)
        {
            // These four must be set before InitializeComponent, which reads them all to build the
            // labels and fields; the report itself is only needed later, at ReportStart.
            mTitle = title;
            mGroup = group;
            mColumn = column;
            mSort = sort;
            InitializeComponent();
            mReport = report;
        }

        /// <summary>
        /// A row a shift (its duty and scheduled hours) and a row a day of paid leave (its type and
        /// hours): Area, Employee, Date, Activity, Hours.
        /// </summary>
        internal static DataTable Activity(ReportModel.Report report)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(report.ReportParameters, out begin, out end);
            object employees = ReportFunctions.GetFilter(report.ReportParameters, DefaultParameters.EmployeeFilter);
            object areas = ReportFunctions.GetFilter(report.ReportParameters, DefaultParameters.AreaFilter);
            DataTable shifts = ReportFunctions.Fill("exec RPT_RosterShifts @EmployeeFilter,NULL,@AreaFilter,NULL,NULL,NULL,@SiteId,@Begin,@End",
                "@EmployeeFilter", employees, "@AreaFilter", areas, "@SiteId", report.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@End", end);
            DataTable leave = ReportFunctions.Fill("exec RPT_LeaveDays @EmployeeFilter,NULL,@AreaFilter,NULL,@GroupId,@Begin,@End",
                "@EmployeeFilter", employees, "@AreaFilter", areas, "@GroupId", report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId), "@Begin", begin, "@End", end);

            DataTable table = new DataTable();
            table.Columns.Add("Area", typeof(string));
            table.Columns.Add("Employee", typeof(string));
            table.Columns.Add("Date", typeof(DateTime));
            table.Columns.Add("Activity", typeof(string));
            table.Columns.Add("Hours", typeof(decimal));
            // Shift rows with no EmployeeId are skipped, and a shift without a Duty is labelled
            // Shift.
            foreach (DataRow row in shifts.Rows)
                if (row["EmployeeId"] != DBNull.Value)
                    table.Rows.Add(row["AreaName"], row["Fullname"], row["rosterdetaildate"], row["Duty"] == DBNull.Value ? "Shift" : row["Duty"], row["Hours"]);
            // Only paid leave is kept, one row a day with its leave hours, so unpaid days never
            // reach the table.
            foreach (DataRow row in leave.Rows)
                if (Convert.ToBoolean(row["IsLeavePaid"]))
                    table.Rows.Add(row["AreaName"], row["Fullname"], row["CalendarDate"], row["LeaveType"], row["LeaveHours"]);
            return table;
        }

        private void EmployeeWeeklyActivityAreaReport_ReportStart(object sender, EventArgs e)
        {
            DataTable table = Activity(mReport);
            table.DefaultView.Sort = mSort;
            log.DebugFormat("{0}: {1} rows", mTitle, table.Rows.Count);
            // ToTable copies the rows in the view's sorted order, so the bound table itself is in
            // group order.
            DataSource = table.DefaultView.ToTable();
        }

        private void EmployeeWeeklyActivityAreaReport_PageStart(object sender, EventArgs e)
        {
            // This is read on every page, so the label shows the parameter's text, or nothing when
            // no explanation is set.
            lblExplanation.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void EmployeeWeeklyActivityAreaReport_NoData(object sender, EventArgs e)
        {
            // ActiveReports raises NoData when the data source has no rows; cancelling stops the
            // run instead of printing an empty report.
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
                C.Label(mTitle, 0.1F, 0.05F, 5F, true), lblExplanation,
                C.Label(mColumn, 0.3F, 1F, 2.2F, true), C.Label("Date", 2.5F, 1F, 1.2F, true),
                C.Label("Activity", 3.7F, 1F, 2F, true), C.Label("Hours", 5.7F, 1F, 0.8F, true) });
            groupHeader1 = new GroupHeader { Name = "groupHeader1", DataField = mGroup, Height = 0.3F };
            groupHeader1.Controls.Add(C.Field(mGroup, 0.1F, 0.05F, 4F));
            detail = new Detail { Name = "detail", Height = 0.2F };
            detail.Controls.AddRange(new ARControl[] {
                C.Field(mColumn, 0.3F, 0F, 2.2F), C.Field("Date", 2.5F, 0F, 1.2F, "ddd dd/MM/yy"),
                C.Field("Activity", 3.7F, 0F, 2F), C.Field("Hours", 5.7F, 0F, 0.8F, "0.00") });
            groupFooter1 = new GroupFooter { Name = "groupFooter1", Height = 0.3F };
            groupFooter1.Controls.AddRange(new ARControl[] {
                C.Label(mGroup + " total", 3.7F, 0.05F, 2F, true), C.Total("Hours", "groupHeader1", 5.7F, 0.05F, 0.8F, "0.00") });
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
            ReportStart += new EventHandler(EmployeeWeeklyActivityAreaReport_ReportStart);
            PageStart += new EventHandler(EmployeeWeeklyActivityAreaReport_PageStart);
            NoData += new EventHandler(EmployeeWeeklyActivityAreaReport_NoData);
        }
    }
}
