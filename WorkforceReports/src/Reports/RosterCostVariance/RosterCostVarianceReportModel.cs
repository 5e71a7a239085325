/*
 * Registers the Roster Cost Variance report with the reporting framework. The attribute supplies
 * its identity, category, export flag and security bit. The constructor names the report, sets
 * RosterCostVarianceReport as the type held in ReportObject, and declares a weekly period, the
 * default area filter and a sort-order option.
 */
using System;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Core.Interfaces;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.RosterCostVariance
{
    [ReportModel.Report
        (  Guid = "1AE883AE-B5D9-4CFC-BE22-1F229B39041D",
           Description = "Roster Cost Variance",
           Comment = "This report lists scheduled hours and costs and actual hours and costs for each employee by roster area and the variances between them.\r\nResults can be ordered within each area by employee or date",
           CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
           IsLiteReport = false,
           IsExportable = true,
           SecurityBit = 124
        )]
    public class RosterCostVarianceReportModel : Report
    {
        public RosterCostVarianceReportModel()
            : base()
        {
            base.ReportName = "RosterCostVarianceReport";
            base.ReportTitle = "Roster Cost Variance Report";
            base.ReportObject = typeof(RosterCostVarianceReport);

            AddPeriodType(DatePeriodType.Week);
            AddFilter(DefaultFilters.AreaFilter);
            AddOption(OrderByOption());
        }
        
        /// <summary>
        /// Builds the option stored under DefaultParameters.SortByField, offering Date and
        /// Employee. Only Date is created with the third argument set to true.
        /// </summary>
        private CustomReportOption OrderByOption()
        {
            CustomReportOption orderBy = new CustomReportOption();
            orderBy.Title = "Sort Order";
            orderBy.Name = DefaultParameters.SortByField;

            orderBy.AddParameter(new ReportParameter("Date", "Date", true));
            orderBy.AddParameter(new ReportParameter("Employee", "Employee", false));
            
            return orderBy;
        }
    }
}
