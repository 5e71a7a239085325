/*
 * Declares a report model whose constructor sets the report's name and title, links it to
 * EmployeeWeeklyActivityEmpReport, offers monthly and period date ranges, and adds the default
 * employee filter.
 */
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.EmployeeWeeklyActivity
{
    [Report(Guid = "636101F5-2C34-4104-9452-3EC721955872",
        Description = "Employee Activity",
        Comment =
            @"Details the rostered hours worked inclusive of paid leave by employees and totals (grouped by employee).",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        IsLiteReport = true,
        IsExportable = true,
        SecurityBit = 112)]
    public class EmployeeWeeklyActivityReportModel : Report
    {
        public EmployeeWeeklyActivityReportModel()
        {
            // Only the type is stored here, so no report object is built when this model is
            // constructed.
            ReportObject = typeof (EmployeeWeeklyActivityEmpReport);
            ReportName = "Employee Activity";
            ReportTitle = "Employee Activity";

            AddPeriodType(DatePeriodType.Monthly);
            AddPeriodType(DatePeriodType.Period);

            AddFilter(DefaultFilters.EmployeeFilter);
        }
    }
}
