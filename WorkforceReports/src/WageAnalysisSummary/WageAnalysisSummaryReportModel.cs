/*
 * Describes a weekly wage analysis summary report to the reporting framework. The attribute
 * carries its catalog metadata, and the constructor sets its name, title, period, rendering type
 * and a productive hours toolbar button.
 */
using System;
using Workforce.Reports.Core;

using ReportModel;
using Workforce.Business.BusinessObject;

namespace Workforce.Reports.WageAnalysisSummary
{
    [Report(Guid = "2C152EFC-03DA-4bc9-B59D-D8A8CBC622C0",
            Description = "Wage Analysis Summary",
            Comment = "View a summary of the Wage Analysis. Note that for full population of this report, budgets" +
              " should have been set and forecasts run for the week in question.",
            CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
            IsLiteReport = false,
            IsExportable = true,
            SecurityBit = 132)]
    public class WageAnalysisSummaryReportModel : Report
    {
        public WageAnalysisSummaryReportModel()
            : base()
        {
            this.ReportName = "WageAnalysisSummaryReport";
            this.ReportTitle = "Wage Analysis Summary Report";
            
            // Week is the only period type added here, matching the attribute's note that budgets
            // and forecasts apply per week.
            this.AddPeriodType(DatePeriodType.Week);
            // A Type is stored, not an instance.
            this.ReportObject = typeof(WageAnalysisSummaryReport);
            this.AddButton(DefaultToolbarButtons.ProductiveHours);
        }
    }
}
