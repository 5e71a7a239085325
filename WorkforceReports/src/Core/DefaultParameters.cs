/*
 * Names the keys under which report settings are stored in ReportParameters, so that filters and
 * report queries read and write the same entries. Each filter passes one of these keys as its
 * parameter name, and ReportFunctions reads SiteId, the date keys and the filter keys through
 * IsDefined and GetValue. The key's string, not the field's name, is what has to match.
 */
using System;

namespace Workforce.Reports.Core
{
    public static class DefaultParameters
    {
        public readonly static string VarianceAmount = "VarianceAmount";
        public readonly static string ReportType = "ReportType";
        public readonly static string SiteFilter = "SiteFilter";
        public readonly static string NonAttendanceReasonFilter = "NonAttendanceReasonFilter";
        /// <summary>
        /// Unlike most keys here, this one and the other fields without readonly can be reassigned.
        /// AdjustmentReasonFilter and DayTypeFilter copy the value when they are constructed, so
        /// the static instances in DefaultFilters keep whatever value the field had at that moment.
        /// </summary>
        public static string AdjustmentReasonFilter = "AdjustmentReasonFilter";
        public static string DayTypeFilter = "DayTypeFilter";
        public readonly static string EmployeeTypeFilter = "EmployeeTypeFilter";
        public readonly static string GroupId = "GroupId";
        public readonly static string SiteId = "SiteId";
        public readonly static string OnDate = "OnDate";
        /// <summary>
        /// GetPeriod checks RangeBegin first, then OnDate, then Weekending, so a defined RangeBegin
        /// overrides the other two. A missing RangeEnd defaults to RangeBegin, giving a one-day
        /// range.
        /// </summary>
        public readonly static string RangeBegin = "RangeBegin";
        public readonly static string RangeEnd = "RangeEnd";
        /// <summary>
        /// When neither RangeBegin nor OnDate is defined, the period ends on this day and begins
        /// six days earlier, so a Sunday gives Monday through Sunday.
        /// </summary>
        public readonly static string Weekending = "Weekending";
        public readonly static string UserId = "UserId";
        public readonly static string RosterTemplateFilter = "RosterTemplateFilter";
        public readonly static string EmployeeFilter = "EmployeeFilter";
        public readonly static string DepartmentFilter = "DepartmentFilter";
        public readonly static string AreaFilter = "AreaFilter";
        public readonly static string SecurityUserFilter = "SecurityUserFilter";
        public readonly static string DutyManagerFilter = "DutyManagerFilter";
        public readonly static string GroupByDay = "GroupByDay";
        public readonly static string GroupByArea = "GroupByArea";
        public readonly static string SummaryOnly = "SummaryOnly";
        public readonly static string GroupByField = "GroupByField";
        public readonly static string SortByField = "SortByField";
        public readonly static string Explanation = "Explanation";
        /// <summary>
        /// The stored key is "ProductiveHours", not the field's name.
        /// </summary>
        public readonly static string ProductiveHoursOnly = "ProductiveHours";
        public readonly static string ShowBreaks = "ShowBreaks";
        public readonly static string ExtraSpace = "ExtraSpace";
        public readonly static string UseActuals = "UseActuals";
        public static String BalanceAsHours = "BalanceAsHours";
        public static String ShowWeeklyHours = "ShowWeeklyHours";
        public static String IsAllSubFilter = "IsAllSubFilter";
        public static string PayrollCycleId = "PayrollCycleId";
        public static string TemplateWeekNumber = "TemplateWeekNumber";
        public static string RosterId = "RosterId";

        public static string ExecutedFilter = "ExecutedFilter";
        public static string IncludeLeave = "IncludeLeave";
        public static string IncludeAvailability = "IncludeAvailability";
        public readonly static string SiteLevelSummariesView = "SiteLevelSummariesView";
    }
}
