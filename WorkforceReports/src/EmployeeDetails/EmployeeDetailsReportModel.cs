/*
 * Describes an employee details report: the attribute supplies its identifiers, description,
 * category and flags, and the constructor sets the report type, name and title, then adds employee
 * and employee-type filters.
 */
using System;
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.EmployeeDetails
{
    [Report(Guid = "06CE8488-2547-4f9b-A382-E66BDD7DCCD8",
		Description = "Employee Details",
		Comment = "Outlines Employee Details, including\r\n  -- Date of Birth\r\n  -- Age\r\n  -- Employee Type\r\n  -- Wage Rage\r\n  -- Classification\r\n  -- Hourly Pay Rate",
		CategoryGuid="C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
        IsLiteReport=true,
        IsExportable=true,
        SecurityBit=128
		)]
    public class EmployeeDetailsReportModel : Report
    {
        public EmployeeDetailsReportModel()
            : base()
        {
            // ReportObject holds the report class's type rather than an instance of it.
            ReportObject = typeof(EmployeeDetailsReport);
            ReportName = "EmployeeDetails";
            ReportTitle = "Employee Details";

            // Both filters come from the shared DefaultFilters set.
            AddFilter(DefaultFilters.EmployeeFilter);
            AddFilter(DefaultFilters.EmployeeTypeFilter);
        }
    }
}
