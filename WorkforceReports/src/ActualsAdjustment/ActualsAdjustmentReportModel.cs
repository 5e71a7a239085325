/*
 * Declares the Actuals Adjustment report to the report framework. The attribute carries its
 * registration data, and the constructor sets its names, allowed period types, filters and the
 * type that produces the output. The static ShowSortBy builds the sort options that the
 * constructor stores.
 */
using System;
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.ActualsAdjustment
{
    /// <summary>
    /// CategoryGuid is the same string as the id of ReportCategories.OtherCategory, so a change to
    /// either must be made to both.
    /// </summary>
    [ReportModel.Report(Guid = "69E1A1DD-4914-4e55-B9C0-1CA23391DDF6",
                        Description = "Actuals Adjustment",
                        SecurityBit = 129,
                        Comment = "This report displays adjustments made to actual times between the specified date ranges, for a specified week ending date, or on a specific date",
                        CategoryGuid = "D6DB5B15-4248-4c5c-B391-F270D016C5F5",
                        IsLiteReport = true,
                        IsExportable = true)]
    public class ActualsAdjustmentReportModel : ReportModel.Report
    {
        public ActualsAdjustmentReportModel()
        {
            this.ReportName = "ActualsAdjustmentReport";
            this.ReportTitle = "Actuals Adjustment Report";
            this.AddPeriodType(DatePeriodType.DateRange);
            this.AddPeriodType(DatePeriodType.WeekEnding);
            this.AddPeriodType(DatePeriodType.SingleDate);

            this.AddFilter(DefaultFilters.EmployeeFilter);
            this.AddFilter(DefaultFilters.DepartmentFilter);
            this.AddFilter(DefaultFilters.AreaFilter);
            this.AddSubFilter(DefaultFilters.AdjustmentReasonFilter);
            

            this.ReportObject = typeof(ActualsAdjustmentsReport);
            this.SortBy = ShowSortBy();
        }

        /// <summary>
        /// Returns a new SortBy on each call, so callers never share one instance. Employee is
        /// listed first and preselected, and Area comes second and is not selected.
        /// </summary>
        public static SortBy ShowSortBy()
        {
            SortBy sortby = new SortBy();

            SortField employee = new SortField();
            employee.Caption = "Employee";
            employee.IsSelected = true;
            employee.Name = "Employee";
            employee.SortColumn = "Employee";

            SortField area = new SortField();
            area.Name = "Area";
            area.Caption = "Area";
            area.SortColumn = "Area";

            sortby.AddSortField(employee);
            sortby.AddSortField(area);

            return sortby;
        }
    }
}
