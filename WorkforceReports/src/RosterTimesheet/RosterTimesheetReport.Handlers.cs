/*
 * Builds a printable roster timesheet of the shifts in a chosen period. RosterTimeSheetReportModel
 * registers the report, its period choices, its employee, department and area filters, a
 * Time/Employee/Duty sort and the group-by-area and group-by-day toggles. RosterTimesheetReport
 * reads those settings from the model's parameters at ReportStart. There it sets which groups
 * break and on what field, fetches the shifts, drops rows without an employee, sorts them to suit
 * the groups and binds the result. Format handlers then fill each section, and the report cancels
 * itself when no rows remain.
 */
#region

using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using log4net;

#endregion

namespace Workforce.Reports.RosterTimesheet
{
    #region Class Declaration

    public partial class RosterTimesheetReport : ActiveReport
    {
        #region Constants and Fields

        /// <summary>
        /// Written to only once, to log how many shifts ReportStart bound.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof (RosterTimesheetReport));
        /// <summary>
        /// Every handler reads its ReportParameters, so the constructor must set it before the
        /// report is run.
        /// </summary>
        private Report m_report;
        #endregion

        #region Designer variables
        private PageHeader pageHeader;
        private GroupHeader groupHeader1, groupHeader2;
        private Detail detail;
        private GroupFooter groupFooter1, groupFooter2;
        private PageFooter pageFooter;
        private Line line1, line3, line2;
        private TextBox textBox15, textBox14, textBox13, textBox12, textBox11, textBox10, textBox9, textBox8,
            textBox7, textBox6, textBox5, textBox4, txtArea, textBox2, txtPage, txtPubHolDesc, textBox1, txtAreaName;
        private Label label1, lblRptTitle, lblLeave, lblArea, label5, label7, label8, label9, label11, label12,
            label13, label14, label15, label16, label17, label18, label19, label20, label21, label22, lblAsAt,
            label159, lblPage, label89, label90, label91, label92, label93, label94, label95, label96, label97,
            label98, label99, label100, label101, label102, label103, label104, label105, label106, label107,
            label108, label109, label110, label111, label112, label113, label114, label115, label116, label117,
            label118, label119, label120, label121, label122, label123, label124, label125, label126, label127,
            label128, label129, label130, label131, label132, label133, label134, label135, label136, label137,
            label138, label139, label140, label141, label142, label143, label144, label145, label146, label147,
            label148, label149, label150, label151, label152, label153, label154, label155, label156, label157,
            label158, label4, label2, label3, label6, label10, label23, label24, label25, label26, label27, label28,
            label29, label30, label31, label32, label33, label34, label35, label36, label37, label38, label39,
            label40, label41, label42, label43, label44, label45, label46, label47, label48, label49, label50,
            label51, label52, label53, label54, label55, label56, label57, label58, label59, label60, label61,
            label62, label63, label64, label65, label66, label67, label68, label69, label70, label71, label72,
            label73, label74, label75, label76, label77, label78, label79, label80, label81, label82, label83,
            label84, label85, label86, label87, label88;
        #endregion

        /// <summary>
        /// The model supplies the period, filters, sort field and toolbar toggles read in
        /// ReportStart.
        /// </summary>
        public RosterTimesheetReport(Report report)
        {
            InitializeComponent();
            m_report = report;
        }

        /// <summary>
        /// The shifts of the period (RPT_RosterShifts) ordered for the groups shown: by day when
        /// GroupByDay is on, by area within it when GroupByArea is on, then by the sort field.
        /// </summary>
        private void RosterTimesheetReport_ReportStart(object sender, EventArgs e)
        {
            DateTime begin, end;
            ReportFunctions.GetPeriod(m_report.ReportParameters, out begin, out end);
            // GroupByDay falls back to true when the parameter is not set; GroupByArea is read
            // with no fallback given.
            bool byDay = m_report.ReportParameters.GetValue<bool>(DefaultParameters.GroupByDay, true);
            bool byArea = m_report.ReportParameters.GetValue<bool>(DefaultParameters.GroupByArea);
            // The sort name falls back to "Time"; any value other than Employee or Duty gets the
            // time ordering built below.
            string sortBy = m_report.ReportParameters.GetObject(DefaultParameters.SortByField, "Time").ToString();

            // A hidden group still breaks on its field, so a group that is off has none.
            groupHeader1.Visible = byDay;
            groupHeader1.DataField = byDay ? "rosterdetaildate" : null;
            // Only the second group's footer follows its toggle; the first footer is left as
            // designed.
            groupHeader2.Visible = groupFooter2.Visible = byArea;
            groupHeader2.DataField = byArea ? "AreaName" : null;

            System.Data.DataTable table = ReportFunctions.RosterShifts(m_report.ReportParameters, begin, end);
            // Rows whose EmployeeId is null are left out of the view, and so out of the count
            // logged and the rows bound.
            table.DefaultView.RowFilter = "EmployeeId IS NOT NULL";
            // Group keys come first so each day or area arrives as one unbroken run; otherwise its
            // heading would repeat at every change of value. For example, with both groups on and
            // sort "employee", this gives "rosterdetaildate, AreaName, Fullname, StartTime". With
            // both off and sort "Time", it gives "StartTime, Fullname".
            table.DefaultView.Sort = (byDay ? "rosterdetaildate, " : string.Empty) + (byArea ? "AreaName, " : string.Empty)
                + (sortBy.Equals("Employee", StringComparison.OrdinalIgnoreCase) ? "Fullname, StartTime"
                : sortBy.Equals("Duty", StringComparison.OrdinalIgnoreCase) ? "Duty, StartTime" : "StartTime, Fullname");
            log.DebugFormat("Roster timesheet: {0} shifts", table.DefaultView.Count);
            // ToTable copies just the filtered rows, in the view's order, into a new table, so the
            // report reads them already sorted.
            DataSource = table.DefaultView.ToTable();
        }

        private void RosterTimesheetReport_PageStart(object sender, EventArgs e)
        {
            // Reset at each page start from the Explanation parameter; it is an empty string when
            // the parameter is not set.
            label1.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
        }

        private void RosterTimesheetReport_NoData(object sender, EventArgs e)
        {
            // Stops the run when the data source yields no rows, so no empty document is produced.
            Cancel();
        }

        /// <summary>The area column is left out while the areas are groups of their own.</summary>
        private void pageHeader_Format(object sender, EventArgs e)
        {
            // Uses the same test as the detail's area text box, so the column heading and its
            // values are shown or hidden together.
            lblArea.Visible = !groupHeader2.Visible;
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Hidden while areas are groups, since the group header already names the area.
            txtArea.Visible = !groupHeader2.Visible;
            // Start and end times are formatted in code rather than bound directly, so only the
            // clock time shows.
            textBox4.Text = Time(Fields["StartTime"].Value);
            textBox5.Text = Time(Fields["EndTime"].Value);
        }

        /// <summary>The day's date in full, with the public holiday it is, if any.</summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            object date = Fields["rosterdetaildate"].Value;
            // A null or DBNull date leaves the heading blank. Otherwise the format gives the
            // weekday name, the day without a leading zero, the full month name and a four-digit
            // year.
            textBox1.Text = date == null || date is DBNull ? null : Convert.ToDateTime(date).ToString("dddd d MMMM yyyy");
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            // Refilled for every page from the shared footer text.
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        private static string Time(object value)
        {
            // Null or DBNull yields null, which leaves the box empty; any other value is read as a
            // DateTime and shown as 24-hour time, e.g. 13:05 for five past one in the afternoon.
            return value == null || value is DBNull ? null : Convert.ToDateTime(value).ToString("HH:mm");
        }
    }
    #endregion

    #region RosterTimeSheetReportModel Class

    /// <summary>
    /// Report model for Roster/Timesheet.
    /// </summary>
    [Report(Guid = "282BEEEA-B613-405a-9124-573C5123384C",
        Description = "Roster Timesheet",
        Comment =
            "Displays scheduled information for any selected areas or departments with start and finish times and break minutes if applicable.\r\n" +
            "Allows input for actual hours worked by each employee and initials of employee and supervisor.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55", 
        IsLiteReport = false, 
        IsExportable = true, 
        SecurityBit = RENDALOR.Security.Permission.AccessDenied.RosterTimesheetReport )]
    public class RosterTimeSheetReportModel : Report
    {
        #region Constructors and Destructors

        /// <summary>
        /// Sets up what the report runner offers for this report: a period of today, tomorrow or a
        /// chosen period, three filters, the sort list and two grouping buttons.
        /// </summary>
        public RosterTimeSheetReportModel()
        {
            // Type of the ActiveReport that is built and handed this model.
            ReportObject = typeof(RosterTimesheetReport);
            ReportName = "RosterTimesheet";
            ReportTitle = "Roster Timesheet";
            AddPeriodType(DatePeriodType.Today);
            AddPeriodType(DatePeriodType.Tomorrow);
            AddPeriodType(DatePeriodType.Periods);

            AddFilter(DefaultFilters.EmployeeFilter);
            AddFilter(DefaultFilters.DepartmentFilter);
            AddFilter(DefaultFilters.AreaFilter);

            // The chosen field's name reaches ReportStart as the SortByField parameter.
            SortBy = ShowSortBy();

            #region Toolbar Buttons

            AddButton(DefaultToolbarButtons.GroupByArea);
            AddButton(DefaultToolbarButtons.GroupByDay);

            #endregion
        }

        #endregion

        /// <summary>
        /// Builds the three sort choices, with Time selected first. Their names are the strings
        /// ReportStart compares, ignoring case, so a renamed field there would fall through to the
        /// time ordering.
        /// </summary>
        private static SortBy ShowSortBy()
        {
            SortField timeSortField = new SortField();
            SortField employeeSortField = new SortField();
            SortField dutySortField = new SortField();
            SortBy sortBy = new SortBy();
            sortBy.SortOrder = SortOrder.DataEntryOrder;

            timeSortField.Caption = "Time";
            timeSortField.Name = "Time";
            timeSortField.IsSelected = true;
            timeSortField.SortColumn = "Time";
            employeeSortField.Caption = "Employee";
            employeeSortField.Name = "Employee";
            employeeSortField.IsSelected = false;
            employeeSortField.SortColumn = "Employee";
            dutySortField.Caption = "Duty";
            dutySortField.Name = "Duty";
            dutySortField.IsSelected = false;
            dutySortField.SortColumn = "Duty";
            sortBy.AddSortField(timeSortField);
            sortBy.AddSortField(employeeSortField);
            sortBy.AddSortField(dutySortField);

            return sortBy;
        }
    }
    #endregion
}
