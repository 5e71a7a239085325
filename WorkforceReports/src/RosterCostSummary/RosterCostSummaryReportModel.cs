/*
 * Declares the Roster Cost Summary report to the reporting framework. The attribute gives its
 * identity, category, export setting and view permission, and the constructor sets its names,
 * binds the report type, limits the period to week-to-date and adds department and area filters.
 */
using System;
using RENDALOR.Security;

namespace Workforce.Reports.RosterCostSummary
{
    class SiteRevenue
    {
        public decimal Forecast { get; set; }
        public decimal Actual { get; set; }
        public decimal WageCostPercentage { get; set; }
    }

    /// <summary>
    /// Viewing is gated by the roster cost summary security operation, cast to int for the
    /// attribute.
    /// </summary>
    [ReportModel.ReportAttribute(Guid = "47F9F847-7BB0-408c-8C8B-32F2778A89CE", Description = "Roster Cost Summary", Comment = "Summarises the variance between roster actual and roster forecasted wage costs and revenue for a week. Does not show variance in leave from scheduled leave to actual leave.", CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2", IsLiteReport = false, IsExportable = true, SecurityBit = (int)SecurityOperationID.ReportRosterCostSummaryView)]
    public class RosterCostSummaryReportModel : ReportModel.Report
    {
        public RosterCostSummaryReportModel()
        {
            this.ReportName = "RosterCostSummaryReport";
            this.ReportTitle = "Roster Cost Summary Report";
            // Stores the report's type rather than an instance.
            this.ReportObject = typeof(RosterCostSummaryReport);

            // Week-to-date is the only period type this model offers.
            this.AddPeriodType(ReportModel.DatePeriodType.WeekToDate);

            this.AddFilter(Workforce.Reports.Filters.DefaultFilters.DepartmentFilter);
            this.AddFilter(Workforce.Reports.Filters.DefaultFilters.AreaFilter);
        }
    }
}
