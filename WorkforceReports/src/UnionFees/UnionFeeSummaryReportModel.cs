/*
 * Describes the union fee summary report to the report framework. The attribute gives its catalog
 * identity, and the constructor sets names, a current-week period, an employee filter and a custom
 * Mode option, then sets ReportObject to the report type.
 */
using System;
using ReportModel;
using Workforce.Reports.Builders;

namespace Workforce.Reports.UnionFees
{
    [Report(Guid = "AFE7EBED-308F-4d64-86AC-4983B70766AB",
        Description = "Union Fee - Summary",
        Comment = "This report presents an overview of Union fees by Employee for a specified date range\r\nThis report is available by area or all areas.",
        CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
        IsLiteReport = true,
        IsExportable = true,
        SecurityBit = 123)]
    public class UnionFeeSummaryReportModel : Report
    {
        /// <summary>
        /// Public static key, used as both constructor arguments of the mode option.
        /// </summary>
        public static String ModeOption = "Mode";
        
        public UnionFeeSummaryReportModel()
        {
            ReportName = "UnionFeeSummaryReport";
            ReportTitle = "Union Fees Summary Report";

            AddPeriodType(DatePeriodType.CurrentWeek);

            AddFilter(Workforce.Reports.Filters.DefaultFilters.EmployeeFilter);

            CustomReportOption reportMode = new CustomReportOption(ModeOption, ModeOption);
            // Each parameter pairs a label with a string value "0", "1" or "2". The extra true
            // argument is passed only for Weekly.
            reportMode.AddParameter(new ReportParameter("Weekly", "0", true));
            reportMode.AddParameter(new ReportParameter("Month to date", "1"));
            reportMode.AddParameter(new ReportParameter("Year to date", "2"));
            AddOption(reportMode);

            ReportObject = typeof(UnionFeeSummaryReport);
        }
    }
}
