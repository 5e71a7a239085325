using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.TACompliance
{
    /// <summary>
    /// Report Model for the Time and Attendance Compliance report
    /// </summary>
    [Report(Guid = "A4070629-80F1-42F2-86A7-2DA9B8DDC048",   // MUST BE UNIQUE
            Description = "TACompliance",               // The name displayed on the menu
            Comment = "This report provides a summary of shifts with missing clock records and invalid breaks recorded.",
            CategoryGuid = "D6DB5B15-4248-4c5c-B391-F270D016C5F5",
            IsLiteReport = true,
            IsExportable = false,
            SecurityBit = EnumReports.TACompliance)]
    public class TAComplianceReportModel : Report
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TAComplianceReportModel()
        {
            // Runtime type the engine builds for this model; it must take this model in its
            // constructor to read parameters.
            ReportObject = typeof(TAComplianceReport);
            ReportName = "TACompliance";
            ReportTitle = "Time and Attendance Compliance Summary";
            // Run at group level, so the group id rather than a single site drives the data.
            IsGroupReport = true;

            AddPeriodType(DatePeriodType.Weeks);
            AddPeriodType(DatePeriodType.Months);
            AddPeriodType(DatePeriodType.Days);

            // Passing true lets several sites be chosen at once, same as the parameterless
            // SiteFilter.
            AddFilter(new SiteFilter(true));
        }
    }
}
