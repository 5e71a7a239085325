using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.TimeAttendancePinNumbers
{
    /// <summary>
    ///     Model that stores the header and footer information
    ///     that get displayed in a report preview.
    /// </summary>
    [Report(Guid = "FAB173B8-E116-4062-8574-18996D5BDE2C",
        CategoryGuid = "246CBE1D-6803-4e46-A6C1-0193334D3C25",
        Description = "Time & Attendance PIN Numbers",
        Comment = "The Time & Attendance PIN Numbers Report displays the current list of employees with their PIN numbers for Time & Attendance.\r\nThis report is useful in quickly identifying numbers that have not yet been assigned for use in Time & Attendance.",
        IsLiteReport = true, IsExportable = false,
        SecurityBit = 188)]
    public class TimeAttendancePinNumbersReportModel : Report
    {
        /// <summary>
        ///     Default constructor
        /// </summary>
        public TimeAttendancePinNumbersReportModel()
        {
            // All classes that derive from Report must define
            // the report object, report name, and report title
            ReportName = "TimeAttendancePINNumbers";
            // The name is a single token while the title keeps spaces and the ampersand, so the
            // two values are kept apart.
            ReportTitle = "Time & Attendance PIN Numbers";
            // This model registers no period types of its own, unlike the scheduled hours model;
            // only the employee filter is added below.
            ReportObject = typeof (TimeAttendancePinNumbersReport);

            // Add filters that are appropriate for this report
            AddFilter(DefaultFilters.EmployeeFilter);
        }
    }
}
