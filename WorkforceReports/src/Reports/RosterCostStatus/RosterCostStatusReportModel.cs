/*
 * Registers the Roster Cost Status report with the reporting framework and names
 * RosterCostStatusPresenter as the type that runs it.
 */
using System;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.RosterCostStatus
{
    [ReportAttribute(Guid = "F6B65767-D8B2-46af-8226-B09F526622F4",
        Description = "Roster Cost Status",
        Executer = "RosterCostStatus",Comment = "This report is an overview ONLY on roster costs, not payroll costs. There are weekly pay items added to employees not in this report, such as allowances, annual leave and manual salary adjustments.\r\n\r\nThis report is not to be used after rosters are completed. This report doesn't balance with Gross Pay; it is close but not 100%.",
        CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
        IsLiteReport = false,
        IsExportable = false,
        SecurityBit = 125)]
    public class RosterCostStatusReportModel : Report
    {
        /// <summary>
        /// The report offers only a weekly period, matching the presenter's single week-ending
        /// view, plus single-select department and area filters.
        /// </summary>
        public RosterCostStatusReportModel()
        {
            ReportName = "RosterCostStatusPresenter";
            ReportTitle = "Roster Cost Status";
            ReportObject = typeof(RosterCostStatusPresenter);

            AddPeriodType(DatePeriodType.Weekly);
            AddFilter(DefaultFilters.SingleSelectDepartmentFilter);
            AddFilter(DefaultFilters.SingleSelectAreaFilter);
        }
    }
}
