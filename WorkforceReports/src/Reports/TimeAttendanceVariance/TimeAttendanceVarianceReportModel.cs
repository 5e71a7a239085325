/*
 * Describes the time and attendance variance report to the report framework. The attribute carries
 * its identity, category and security metadata, and the constructor registers the name, title,
 * rendering type, three period choices and four filters.
 */
#region Namepsaces

using System;
using Workforce.Reports.Filters;
using ReportModel;

#endregion

namespace Workforce.Reports.Reports.TimeAttendanceVariance
{
	/// <summary> Displays scheduled, clocked and actual shift times and the approver of each shift </summary>
	[Report(Guid = "510E6BF3-FE7E-4B99-98EA-194F35464C52",
		Description = "Time & Attendance Variance",
		Comment = "Displays the difference between scheduled, clocked and actual times and the approver for each shift.",
		CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
		SubCategoryGuid = "56591538-5836-440E-8603-775DD4790D18",
		IsLiteReport = false,
		IsExportable = false,
		SecurityBit = 130)]
	public class TimeAttendanceVarianceReportModel : Report
	{
		public TimeAttendanceVarianceReportModel ()
		{
			ReportName = "TimeAttendanceVariance";
			ReportTitle = "Time & Attendance Variance";
			// Binds this model to the TimeAttendanceVarianceReport type by passing typeof, not an
			// instance.
			ReportObject = typeof (TimeAttendanceVarianceReport);
			AddPeriodType (DatePeriodType.CurrentWeek);
			AddPeriodType (DatePeriodType.Yesterday);
			AddPeriodType (DatePeriodType.Fortnight);

			// Filters come from the shared DefaultFilters set, not built here.
			AddFilter (DefaultFilters.EmployeeFilter);
			AddFilter (DefaultFilters.DepartmentFilter);
			AddFilter (DefaultFilters.AreaFilter);
			AddFilter (DefaultFilters.SecurityUserFilter);
		}
	}
}
