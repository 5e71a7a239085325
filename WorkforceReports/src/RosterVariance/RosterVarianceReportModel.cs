/*
 * Describes a roster variance report for the report framework: the attribute supplies its
 * catalogue metadata, and the constructor sets its name, title and rendering type, then registers
 * the period types, filters and one option a user can pick. The option lets the user choose a
 * variance allowance in whole minutes.
 */
using System;
using System.Linq;
using WorkForceReports = Workforce.Reports;
using ReportModel;
using WorkForceReportModel = Workforce.Reports.Core.ReportModel;
using WorkforceReportFilter = Workforce.Reports.Core.WorkForceReportFilter;
using WorkForceReportType = Workforce.Reports.Core.WorkForceReportType;
using Workforce.BLL;
using RENDALOR.Security;

namespace Workforce.Reports.RosterVariance
{
    [Report(
        Guid = "33D5C2B0-53EF-4f9a-90A1-8427F27AECDD",
        Description = "Roster Times Variance",
        Comment = "Displays rostered information for any selected employees, areas or departments\r\n" +
                   "Allows input for actual hours worked and breaks taken for each employee.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
        SubCategoryGuid = "56591538-5836-440E-8603-775DD4790D18",
        IsLiteReport = false,
        IsExportable = true,
        SecurityBit = 113
        )]
    public class RosterVarianceReportModel : Report
    {
        public RosterVarianceReportModel()
            : base()
        {
            ReportName = "RosterVarianceReport";
            ReportTitle = "Roster Variance Report";
            // The type given here is the object that produces the report output; this model only
            // describes it.
            ReportObject = typeof(RosterTimesVariancesReport);
            
           
            // Only date and week periods are added, so these are the two period choices offered.
            AddPeriodType(DatePeriodType.Date);
            AddPeriodType(DatePeriodType.Week);
            AddFilter(WorkForceReports.Filters.DefaultFilters.EmployeeFilter);
            AddFilter(WorkForceReports.Filters.DefaultFilters.DepartmentFilter);
            AddFilter(WorkForceReports.Filters.DefaultFilters.AreaFilter);
            // The option is built once per model instance and added after the filters.
            AddOption(ShowVarianceAllowance());
        }

        private static CustomReportOption ShowVarianceAllowance()
        {
            CustomReportOption option = new CustomReportOption();
            option.Title = "Variance Allowance";
            option.Name = Core.DefaultParameters.VarianceAmount;

            // Inclusive bounds give 100 choices, from 0 to 99 minutes.
            for (int i = 0; i <= 99; i++)
            {
                // The display text carries the unit while the value stays a bare number, for
                // example "15 min" with value "15".
                ReportParameter p = new ReportParameter(i.ToString() + " min", i.ToString());
                option.AddParameter(p);
            }

            // The first parameter is "0 min", so the default allowance is zero.
            option.Parameters.First().IsSelected = true;
            return option;
        }
    }
}
