/*
 * Defines the catalogue entry for the scheduled-versus-actual time variance report. The Report
 * attribute registers its metadata and security bit. The constructor names the report and links it
 * to the ActualsToScheduledVarianceReport type. It then sets which date ranges may be picked, adds
 * four stock filters and adds a grouping choice.
 */
using System;
using Workforce.Reports.Core;
using ReportModel;
using System.Data.Common;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.ActualsToScheduledVariance
{
    [Report(Guid = "06CA0489-C6BE-445D-A170-FEAF77E38050",
        Description = "Actuals to Scheduled Variance",
        Comment = "Displays the difference between scheduled and actual times worked and the approver for each shift.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        SubCategoryGuid = "56591538-5836-440E-8603-775DD4790D18",
        IsLiteReport = false,
        IsExportable = false, //report itself not exportable, sheets within it are
        SecurityBit = 114
        )]
    public class ActualsToScheduledVarianceReportModel : Report
    {
        public ActualsToScheduledVarianceReportModel()
        {
            this.ReportName = "ActualsToScheduledVariance";
            this.ReportTitle = "Actuals to Scheduled Variance";
            // ReportObject holds the Type of the class that builds the report, not an instance of
            // it.
            this.ReportObject = typeof(ActualsToScheduledVarianceReport);
            
            AddPeriodType(DatePeriodType.Custom);
            AddPeriodType(DatePeriodType.Week);
            AddPeriodType(DatePeriodType.Period);

            AddFilter(DefaultFilters.EmployeeFilter);
            AddFilter(DefaultFilters.DepartmentFilter);
            AddFilter(DefaultFilters.AreaFilter);
            AddFilter(DefaultFilters.SecurityUserFilter);

            // AddOption returns the option so the grouping choices can be attached to it, with
            // Employee as "0" and Area as "1"; only Employee is passed true.
            CustomReportOption opGroupBy = AddOption(new CustomReportOption("GroupBy", DefaultParameters.GroupByField));
            opGroupBy.AddParameter(new ReportParameter("Employee", "0", true));
            opGroupBy.AddParameter(new ReportParameter("Area", "1", false));
        }
    }
    
}
