/*
 * Describes a report in its attribute and sets it up in the constructor, choosing the employee
 * report type, offering week, fortnight and month periods, and tying each filter to the report
 * type that handles it.
 */
using System;
using ReportModel;
using Workforce.Reports.Filters;

namespace Workforce.Reports.RosterTimesheetAlternate
{
	[Report(Guid  = "EB2D4722-C1EF-4445-9214-87BC2859E89F", Description = "Roster Timesheet (Alternative)",
		Comment = "Displays rostered information for any selected employees, areas or departments\r\n" +
			"Allows input for actual hours worked and breaks taken for each employee.", CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
		IsLiteReport= false, IsExportable=true, SecurityBit = 116)]
	public class RosterTimesheetsAltReportModel : Report
	{
		public RosterTimesheetsAltReportModel()
		{
			// This is the same type the employee filter is tied to below.
			ReportObject				= typeof(RosterTimesheetAltEmployeeReport);
			ReportName					= "RosterTimeSheetAlt";
			ReportTitle					= "Roster Time Sheet (Alternative)";

			AddPeriodType(DatePeriodType.Week);
			AddPeriodType(DatePeriodType.Fortnight);
			AddPeriodType(DatePeriodType.Month);
			

			AddFilter(DefaultFilters.EmployeeFilter, typeof(RosterTimesheetAltEmployeeReport));
			// Department and area filters share the location report type.
			AddFilter(DefaultFilters.DepartmentFilter, typeof(RosterTimeSheetAltLocationReport));
			AddFilter(DefaultFilters.AreaFilter, typeof(RosterTimeSheetAltLocationReport));
		}
	}
}
