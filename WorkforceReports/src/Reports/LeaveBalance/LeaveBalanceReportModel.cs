/*
 * Registers the Leave Balance report with the reporting framework. The attribute gives its
 * identity, category, export flag and security bit. The constructor binds LeaveBalanceReport as
 * the layout and adds employee and leave day-type filters. It also adds an hours-or-days option,
 * whose chosen value LeaveBalanceReport reads under BalanceAsHours.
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

namespace Workforce.Reports.Reports.LeaveBalance
{
	#region Report Model
	[Report(
		 Guid = "5BBA7475-66C0-4B18-B943-903FCD303A34",
		 Description = "Leave Balance Report",
		 Comment = "This report shows the leave accrued, taken, adjusted and the resulting balance as at the given date by employee.",
		 CategoryGuid = "246CBE1D-6803-4e46-A6C1-0193334D3C25",
		 IsLiteReport = false,
		 IsExportable = true,
		 SecurityBit = 226
		 )]
	public class LeaveBalanceReportModel : Report
	{
		public LeaveBalanceReportModel()
		{
			ReportName = "Leave Balance Report";
			ReportTitle = "Leave Balance Report";
			ReportObject = typeof( LeaveBalanceReport );
			AddFilter( DefaultFilters.EmployeeFilter );
			AddFilter( DefaultFilters.LeaveDayTypeFilter );
            AddOption( HoursOrDaysOption() );
		}

        /// <summary>
        /// Builds the option stored under BalanceAsHours: Hours carries "0" and Days "1", and the
        /// third argument is true only for Hours. LeaveBalanceReport parses the chosen value as an
        /// integer, so choosing Days sends 1 to RPT_LeaveBalance.
        /// </summary>
        private CustomReportOption HoursOrDaysOption()
        {
            CustomReportOption option = new CustomReportOption();
            option.Title = "Balance in Hours or Days";
            option.Name = DefaultParameters.BalanceAsHours;
            option.AddParameter( new ReportParameter( "Hours", "0", true ) );
            option.AddParameter( new ReportParameter( "Days", "1", false ) );

            return option;
        }

	}
	#endregion
}
