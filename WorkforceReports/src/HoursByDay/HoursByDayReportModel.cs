/*
 * Registers the Hours by Day report with the reporting framework. The Report attribute supplies
 * its identity, category, export flag and security bit. The constructor names the report, binds
 * HoursByDayReport as the layout to render, adds a single-day period type and adds a department
 * filter.
 */
using System;
using System.Data.SqlClient;

using log4net;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using ReportModel;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using RENDALOR.Database.Core;
using RENDALOR.Security;

using C1.Win.C1FlexGrid;

namespace Workforce.Reports.HoursByDay
{
	#region Report Model
	[Report(
		 Guid = "B270071D-F0E7-45b2-AA55-0D817CFD97C2",
		 Description = "Hours by Day",
		 Comment = "This report lists the total hours, rostered hours and leave hours for employees for a specified week.",
		 CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55",
		 IsLiteReport = true,
		 IsExportable = true,
		 SecurityBit = 118
		 )]
	public class HoursByDayReportModel : Report
	{
		public HoursByDayReportModel()
		{
			ReportName = "Hours by Day";
			ReportTitle = "Hours by Day";
			ReportObject = typeof( HoursByDayReport );
			AddPeriodType( DatePeriodType.SINGLE_DAY ); // The actual days are included in the datset returned, so a date range
														// wont work.
			AddFilter( DefaultFilters.DepartmentFilter );
		}

	}
	#endregion
}
