/*
 * Registers a report definition for the employee gross-to-net report, with EmployeeGrossNetReport
 * as the object that renders it. The constructor sets the name and title, adds the week period
 * type and the employee filter, adds a "Period Type" option with three choices, and adds a
 * summary-only toolbar button.
 */
using System;

using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;

namespace Workforce.Reports.EmployeeGrossToNet
{
	[Report( Description = "Employee Gross To Net", Comment = @"Report that lists all the payroll related components of the Employees wage.
Includes before Tax components (that make up Gross) the Tax component and the Net component**.
The report can then be generated after processing, based on payroll costs inclusive of all weekly pay items added to employees.  The report can then be generated after finalisation with all costs locked.
This report is available weekly, monthly or year to date.
**Tax and Net results are not calculated by Workforce Management and are only available with some integration payroll systems", 
		CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2", Guid = "234D35B6-A7A9-46c2-994E-74A0A84484F4", IsLiteReport = false, 
		IsExportable = true, SecurityBit = 127 ) ]
	public class EmployeeGrossNetReportModel : ReportModel.Report
	{
		public EmployeeGrossNetReportModel()
		{
			this.ReportObject = typeof( EmployeeGrossNetReport );
			this.ReportName = "EmployeeGrossNetReport";
			this.ReportTitle = "Employee Gross To Net Report";
			// Week is the only period type registered here, so any month-to-date or year-to-date
			// span has to come through the ReportType option rather than a date period type.
			AddPeriodType( DatePeriodType.Week );
			AddFilter( DefaultFilters.EmployeeFilter );
			AddOption( ShowPeriodOptions() );

			AddButton( DefaultToolbarButtons.SummaryOnly );
		}

		/// <summary>
		/// Builds the "ReportType" option whose values are the strings "0", "1" and "2", in the
		/// order Weekly, Month to Date and Year to Date. Weekly is the one constructed with true.
		/// </summary>
		private static CustomReportOption ShowPeriodOptions()
		{
			CustomReportOption fileTypeOptions = new CustomReportOption();
			fileTypeOptions.Name = "ReportType";
			fileTypeOptions.Title = "Period Type";
			fileTypeOptions.AddParameter( new ReportParameter( "Weekly", "0", true ) );
			fileTypeOptions.AddParameter( new ReportParameter( "Month to Date", "1" ) );
			fileTypeOptions.AddParameter( new ReportParameter( "Year to Date", "2" ) );
			return fileTypeOptions;
		}
	}

}
