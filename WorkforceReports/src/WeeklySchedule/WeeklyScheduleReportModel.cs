/*
 * Registers the weekly schedule report with the reporting framework. The attribute holds its
 * catalogue metadata. The constructor sets the report class to run and its names, then adds the
 * accepted date period types, filters, sort settings and a group-by option. Two static helpers
 * build the sort and group-by settings, and the constructor attaches each of them once.
 */
using System;

using Workforce.Reports.Core;
using Workforce.Reports.Filters;

using ReportModel;

namespace Workforce.Reports.WeeklySchedule
{
    /// <summary>
    /// The GUIDs and SecurityBit are passed as given; exporting is enabled and the report is not
    /// marked as a lite report.
    /// </summary>
    [ReportAttribute(Guid = "D83F2867-6D10-4177-89D0-92C131E0E5F8",
        Description = "Weekly Schedule",
        Comment = "A report which displays where all employees are scheduled to work for any specified week. \r\nAvailable by Area, Department, or by individual Employee's. \r\nThe report lists employees, duty, start and end times and break times if applicable.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        IsLiteReport = false,
        IsExportable = true,
        SecurityBit = 110)]
    public class WeeklyScheduleReportModel : Report
    {
        public WeeklyScheduleReportModel()
        {
            // Stores the type of the report class to run, not an instance of it.
            ReportObject = typeof(WeeklyScheduleReport);

            ReportName = "WeeklySchedule";
            ReportTitle = "Weekly Schedule";

            AddPeriodType(DatePeriodType.Week);
            AddPeriodType(DatePeriodType.Financial);
            AddPeriodType(DatePeriodType.Calendar);
            AddPeriodType(DatePeriodType.Date);

            AddFilter(DefaultFilters.EmployeeFilter);
            AddFilter(DefaultFilters.DepartmentFilter);
            AddFilter(DefaultFilters.AreaFilter);
            // Roster template is added as a sub-filter, unlike the employee, department and area
            // filters above.
            AddSubFilter(DefaultFilters.RosterTemplateFilter);

            // The sort setting is assigned to a property, while the group-by setting is added
            // through AddOption.
            this.SortBy = ShowSortBy();
            AddOption(GroupBy());
        }

        /// <summary>
        /// Employee is the only parameter preselected, and ItemIndex 0 to 2 matches the order in
        /// which the parameters are added below.
        /// </summary>
        private static CustomReportOption GroupBy()
        {
            CustomReportOption groupBy = new CustomReportOption();
            groupBy.Title    = "Group By";
            groupBy.Name     = DefaultParameters.GroupByField;

            ReportParameter ByEmployee = new ReportParameter();
            ByEmployee.Caption    = "Employee";
            ByEmployee.IsSelected = true;
            ByEmployee.ItemIndex  = 0;
            ByEmployee.OnValue    = "Employee";

            ReportParameter ByArea = new ReportParameter();
            ByArea.Caption    = "Area";
            ByArea.IsSelected = false;
            ByArea.ItemIndex  = 1;
            ByArea.OnValue    = "Area";

            ReportParameter ByDepartment = new ReportParameter();
            ByDepartment.Caption    = "Department";
            ByDepartment.IsSelected = false;
            ByDepartment.ItemIndex  = 2;
            ByDepartment.OnValue    = "Department";

            groupBy.AddParameter(ByEmployee);
            groupBy.AddParameter(ByArea);
            groupBy.AddParameter(ByDepartment);


            return groupBy;
        }

        private static SortBy ShowSortBy()
        {
            SortBy sortByOption = new SortBy();

            sortByOption.SortOrder = SortOrder.Ascending;
            // Only the Time field passes true as a third argument; Employee and Duty use the
            // two-argument form.
            sortByOption.AddSortField(new SortField("TIME", "Time", true));
            sortByOption.AddSortField(new SortField("EMPLOYEE", "Employee"));
            sortByOption.AddSortField(new SortField("DUTY", "Duty"));

            return sortByOption;
        }
    }
}
