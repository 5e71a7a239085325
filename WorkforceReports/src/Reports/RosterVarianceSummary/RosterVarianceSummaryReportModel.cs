/*
 * Registers the roster variance summary report: the attribute gives its catalog metadata, and the
 * constructor sets its name and title on the Report base class, links the report type, and adds a
 * day period type and department and area filters.
 */
#region Using Directives

using System;
using Workforce.Reports.Filters;
using ReportModel;


#endregion


namespace Workforce.Reports.Reports.RosterVarianceSummary
{
	[ReportAttribute(
		Guid="33D5C2B0-53EF-4f9a-90A1-8427F27AECDD",
		Description="Roster Variance Summary",
		Comment="Displays variance information between a template roster and a created roster",
		CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
		SubCategoryGuid = "56591538-5836-440E-8603-775DD4790D18",
        IsLiteReport = false,
		IsExportable = false,
        SecurityBit = 131
	)]
	public class RosterVarianceSummaryReportModel : Report
	{
		public RosterVarianceSummaryReportModel()
		{
			base.ReportName = "RosterVarianceSummaryReport";
			base.ReportTitle = "Roster Variance Summary";
			// Links this model to the report type it configures, given as a Type.
			base.ReportObject = typeof(Workforce.Reports.Reports.RosterVarianceSummary.RosterVarianceSummaryReport);

			this.AddPeriodType(DatePeriodType.Day);
			this.AddFilter(DefaultFilters.DepartmentFilter);
			this.AddFilter(DefaultFilters.AreaFilter);
		}
	}
}
