/*
 * Registers the Roster Planner report through its attribute and, in the constructor, links it to
 * RosterPlannerPresenter with its period types, area and template filters and options. The options
 * set the parameters the presenter reads: ReportType, UseActuals and GroupByArea.
 */
using System;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;

namespace Workforce.Reports.RosterPlanner
{
    [ReportModel.Report( Guid = "B9ADCF2F-80D2-44b1-B7CD-B34CACCB2B33", Description = "Roster Planner", Executer = "RosterPlanner", Comment = "The Roster Planner provides a graphical view of the scheduled roster. This enables the user to easily see employee coverage for areas and highlights where employees are double rostered.", CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55", IsLiteReport = true, IsExportable = false, SecurityBit = 117)]
    public class RosterPlannerReportModel : Report
    {
        public RosterPlannerReportModel()
        {
            this.ReportName = "RosterPlannerReport";
            this.ReportTitle = "Roster Planner Report";
            this.ReportObject = typeof( RosterPlannerPresenter );

            AddPeriodType( DatePeriodType.Week );
            AddPeriodType( DatePeriodType.RosterCycle );

            AddFilter( DefaultFilters.SingleSelectAreaFilter );
            AddSubFilter( DefaultFilters.RosterTemplateFilter );

            // The presenter compares the chosen value with "EmployeeType"; "Employee" leaves the
            // employee type view off.
            CustomReportOption reportTypeOption = AddOption( new CustomReportOption( "Report Type", DefaultParameters.ReportType ) );
            reportTypeOption.AddParameter( new ReportParameter( "Employee", "Employee", true ) );
            reportTypeOption.AddParameter( new ReportParameter( "EmployeeType", "EmployeeType" ) );

            // Despite its name, this is the cost type option; its "False" and "True" values are
            // read as the UseActuals flag.
            CustomReportOption groupByAreaOption = AddOption( new CustomReportOption( "Cost Type", DefaultParameters.UseActuals ) );
            groupByAreaOption.AddParameter( new ReportParameter( "Schedule", "False", true ) );
            groupByAreaOption.AddParameter( new ReportParameter( "Rostered Actuals", "True" ) );

            // The presenter groups by area anyway when an area filter is chosen, whatever this
            // option says.
            CustomReportOption groupByAreaOption2 = AddOption( new CustomReportOption( "Group by Area", DefaultParameters.GroupByArea ) );
            groupByAreaOption2.AddParameter( new ReportParameter( "Yes", "True", false ) );            
            groupByAreaOption2.AddParameter( new ReportParameter( "No", "False", true ) );
        }
    }
}
