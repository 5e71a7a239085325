/*
 * Registers the employee leave report definition and binds it to EmployeeLeaveReport for
 * rendering. It offers week, date and range periods, plus employee, department, area and
 * employee-type filters. It also offers a day type sub-filter and a payroll cycle option. These
 * choices become the parameters that EmployeeLeaveReport reads in ReportStart.
 */
using System ;

using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services ;

namespace Workforce.Reports.EmployeeLeave
{
	[Report( Description = "Employee Leave", Comment = @"Details leave items for the selected employees.
This report is available by Employee / Department / Area / Employee Type, for a specific Day / Week /or Specified Range, and available to list selected or/all leave items.", 
		CategoryGuid = "246CBE1D-6803-4e46-A6C1-0193334D3C25", Guid = "EC16BD88-06F3-4f98-8099-FF9E22380C29", IsLiteReport = true, 
		IsExportable = true, SecurityBit = 120 )]
	public class EmployeeLeaveReportModel : ReportModel.Report
	{
		public EmployeeLeaveReportModel()
		{
			ReportName = "EmployeeLeaveReport";
			ReportTitle = "Employee Leave Report";
			ReportObject = typeof( EmployeeLeaveReport );
			AddPeriodType( DatePeriodType.Week );
			AddPeriodType( DatePeriodType.Date );
			AddPeriodType( DatePeriodType.Range );
			AddFilter( DefaultFilters.EmployeeFilter );
			AddFilter( DefaultFilters.DepartmentFilter );
			AddFilter( DefaultFilters.AreaFilter );
			AddFilter( DefaultFilters.EmployeeTypeFilter );
			// When this sub-filter is left unset, the report substitutes every active absence or
			// day-in-lieu type.
			AddSubFilter( DefaultFilters.DayTypeFilter );
			AddOption( PayrollCycle() );
		}
		/// <summary>
		/// Stores the choice under DefaultParameters.PayrollCycleId as "0", "1" or "2". The report
		/// reads it as an integer and passes it as the last argument to rpt_Leave.
		/// </summary>
		private static CustomReportOption PayrollCycle()
		{
			CustomReportOption fileTypeOptions = new CustomReportOption( "Payroll Cycle", DefaultParameters.PayrollCycleId );
			fileTypeOptions.AddParameter( new ReportParameter( "Weekly", "0", true ) );
			fileTypeOptions.AddParameter( new ReportParameter( "Fortnightly", "1" ) );
			fileTypeOptions.AddParameter( new ReportParameter( "Monthly", "2" ) );
			return fileTypeOptions;
		}
	}
}
