/*
 * Defines the Authorisations report, which lists approvals of early starts and late finishes. Its
 * attribute marks it as a lite report whose security bit combines two flags. The constructor links
 * it to AuthorisationsReport and offers week, period and custom date ranges. It then adds employee
 * and duty manager filters and an authorisation type option.
 */
using System;
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.Reports.Authorisations
{
    [Report(Guid = "C2C813B1-DAC7-4CBC-919F-68A50B432940",
        Description = "Authorisations",
        Comment = "This report lists which duty manager has approved early starts or late finishes varying from the rostered times for staff. It can be filtered by week ending, date range and/or employee.",
        CategoryGuid = "D6DB5B15-4248-4c5c-B391-F270D016C5F5",
        IsLiteReport = true,
        IsExportable = false, //report itself not exportable, sheets within it are
        SecurityBit = 192 //64(Roster) + 128(leave)
        )]
    public class AuthorisationReportModel : Report
    {
        public AuthorisationReportModel()
        {
            this.ReportObject = typeof(AuthorisationsReport);
            this.ReportName = "Authorisations";
            this.ReportTitle = "Authorisations";

            //configure thew datepicker
            AddPeriodType(DatePeriodType.Week);
            AddPeriodType(DatePeriodType.Period);
            AddPeriodType(DatePeriodType.Custom);

            //configure filtering options
            AddFilter(new EmployeeFilter(false));
            // Both filters are built directly with false, not taken from DefaultFilters.
            AddFilter(new DutyManagerFilter(false));

            // The option's parameters tell the report which approvals to include, with "0" for
            // All, "1" for Early Start and "2" for Late Finish; only All is passed true.
            CustomReportOption reportOptions = AddOption(new CustomReportOption("Authorisation Type",
                "AuthorisationType"));
            reportOptions.AddParameter(new ReportParameter("All", "0", true));
            reportOptions.AddParameter(new ReportParameter("Early Start", "1", false));
            reportOptions.AddParameter(new ReportParameter("Late Finish", "2", false));
        }
    }
}
