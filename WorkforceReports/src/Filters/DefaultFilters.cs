/*
 * Holds one shared, ready-made instance of each filter, with single-select variants where a report
 * needs exactly one value. The instances are static and shared by every report that uses them, so
 * setting IsMultiSelect, IsAllSelectionRequireValues or ForceSelection, or adding period
 * listeners, on one of them affects all of those reports.
 */
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using ReportModel;

namespace Workforce.Reports.Filters
{
    public static class DefaultFilters
    {
        public static readonly EmployeeFilter EmployeeFilter = new EmployeeFilter();
        public static readonly EmployeeFilter SingleSelectEmployeeFilter = new EmployeeFilter(false);
        public static readonly DepartmentFilter DepartmentFilter = new DepartmentFilter();
        public static readonly DepartmentFilter SingleSelectDepartmentFilter = new DepartmentFilter(false);
        public static readonly AreaFilter AreaFilter = new AreaFilter();
        public static readonly AreaFilter SingleSelectAreaFilter = new AreaFilter(false);
        public static readonly EmployeeTypeFilter EmployeeTypeFilter = new EmployeeTypeFilter();
        public static readonly SecurityUserFilter SecurityUserFilter = new SecurityUserFilter();
        public static readonly SecurityUserFilter SingleSelectSecurityUserFilter = new SecurityUserFilter(false);
        public static readonly AdjustmentReasonFilter AdjustmentReasonFilter = new AdjustmentReasonFilter();
        public static readonly AdjustmentReasonFilter SingleSelectAdjustmentReasonFilter = new AdjustmentReasonFilter(false);
        public static readonly DayTypeFilter DayTypeFilter = new DayTypeFilter();
        /// <summary>
        /// This shares the DayTypeFilter parameter key with DayTypeFilter, so both store their
        /// selection under the same entry; only the display name differs.
        /// </summary>
        public static readonly DayTypeFilter LeaveDayTypeFilter = new DayTypeFilter("Leave Day Type", true);
        public static readonly RosterTemplateFilter RosterTemplateFilter = new RosterTemplateFilter();
    }
}
