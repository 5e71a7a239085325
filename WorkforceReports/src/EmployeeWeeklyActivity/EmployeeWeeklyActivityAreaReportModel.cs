/*
 * Describes the "Employee Activity by Area" report. The attribute carries its identifiers,
 * category, security bit and lite, non-exportable flags. The constructor binds the model to
 * EmployeeWeeklyActivityAreaReport, gives it a matching name and title, and adds an area filter
 * and two period types.
 */
using System;

using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.EmployeeWeeklyActivity
{
    [Report(
        Guid = "0FB51C90-0051-4ED6-88DC-5BD42BE56BB0",
        Description = "Employee Activity by Area",
        Comment = "Details the rostered hours worked inclusive of paid leave by employees and totals (grouped by area).",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        IsLiteReport = true,
        IsExportable = false,
        SecurityBit = 112)]
    public class EmployeeWeeklyActivityAreaReportModel : Report
    {
        public EmployeeWeeklyActivityAreaReportModel()
        {
            ReportObject = typeof(EmployeeWeeklyActivityAreaReport);
            ReportName = "Employee Activity by Area";
            ReportTitle = "Employee Activity by Area";
            AddFilter(DefaultFilters.AreaFilter);
            // Weekly and fortnightly are the only two period types this constructor adds.
            AddPeriodType(DatePeriodType.Weekly);
            AddPeriodType(DatePeriodType.Fortnightly);
        }
    }
}
