/*
 * Declares the Weekly Revenue report to the report framework: the class attribute carries its
 * identity, category, description and export settings, while the constructor sets its name and
 * title, adds a week-ending date period and points it at the WeeklyRevenueReport type.
 */
namespace Workforce.Reports.WeeklyRevenue
{
    /// <summary>
    /// Report model for the Weekly Revenue report.
    /// </summary>
    [ReportModel.Report(
		Guid = "AFCB1F1A-6F64-49c6-88B2-FE4DC4A8224E", 
		Description = "Weekly Revenue Report", 
		Comment = "This report displays actual revenue providing daily and weekly totals by Revenue Source, Revenue Group and the Site", 
		CategoryGuid = "C6881C09-E6B5-45f8-B992-81DE6A1E32E2",
		IsLiteReport = false,
		IsExportable = true,
		SecurityBit = 110+11)]
    public class WeeklyRevenueReportModel : ReportModel.Report
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public WeeklyRevenueReportModel() : base()
        {
            base.ReportName = "WeeklyRevenueReport";
            base.ReportTitle = "Weekly Revenue Report";
            // Adds week ending as a date period type for this report.
            base.AddPeriodType(ReportModel.DatePeriodType.WeekEnding);

            base.ReportObject = typeof(WeeklyRevenueReport);
        }


    }

}
