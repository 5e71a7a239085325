using System;
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.ScheduledHours
{
    /// <summary>
    /// Model that stores the header and footer information
    /// that get displayed in a report preview.
    /// </summary>
    [Report(Guid = "4D9E7752-6258-4aeb-B70B-957E1632CDE5",
        Description = "Scheduled Hours",
        Comment = "Presents scheduled number of hours exclusive of leave for each selected employee per day in grid format.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        IsLiteReport = false, IsExportable = true,
        SecurityBit = 111)]
    public class ScheduledHoursReportModel : Report
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public ScheduledHoursReportModel()
        {
            // All classes that derive from Report must define
            // the report object, report name, and report title
            ReportName = "Scheduled Hours";
            // The title is set to the same text as the report name here, while the PIN report
            // gives its title a different wording from its name.
            ReportTitle = "Scheduled Hours";
            ReportObject = typeof(ScheduleHoursReport);

            // Day and StaffPeriod are the period types this report registers, so the date range
            // can be chosen by day or by staff period.
            AddPeriodType(DatePeriodType.Day);
            AddPeriodType(DatePeriodType.StaffPeriod);

            // Add filters that are appropriate for this report
            AddFilter(DefaultFilters.EmployeeFilter);
            // Employee, department and area filters are each added as full filters.
            AddFilter(DefaultFilters.DepartmentFilter);
            AddFilter(DefaultFilters.AreaFilter);

            // Use this instead of the Roster Template Group Filter
            AddSubFilter(DefaultFilters.RosterTemplateFilter);
        }
    }
}
