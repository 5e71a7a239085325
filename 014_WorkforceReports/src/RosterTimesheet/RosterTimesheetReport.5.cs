#region

using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using log4net;

#endregion

namespace Workforce.Reports.RosterTimesheet
{
    #region Class Declaration

    /// <summary>
    /// The printed layout for the roster timesheet; the model below points to this type.
    /// </summary>
    public partial class RosterTimesheetReport : ActiveReport
    {
        #region Constants and Fields

        private static readonly ILog log = LogManager.GetLogger(typeof (RosterTimesheetReport));
        #endregion
    }
    #endregion

    #region RosterTimeSheetReportModel Class

    /// <summary>
    /// Report model for Roster/Timesheet.
    /// </summary>
    [Report(Guid = "282BEEEA-B613-405a-9124-573C5123384C",
        Description = "Roster Timesheet",
        Comment =
            "Displays scheduled information for any selected areas or departments with start and finish times and break minutes if applicable.\r\n" +
            "Allows input for actual hours worked by each employee and initials of employee and supervisor.",
        CategoryGuid = "D22A7591-E6FE-4491-8C79-7E31B13D8C55", 
        IsLiteReport = false, 
        IsExportable = true, 
        SecurityBit = RENDALOR.Security.Permission.AccessDenied.RosterTimesheetReport )]
    public class RosterTimeSheetReportModel : Report
    {
        #region Constructors and Destructors

        public RosterTimeSheetReportModel()
        {
            // The model names the ActiveReport type to run rather than holding an instance, so
            // each run can build its own report.
            ReportObject = typeof(RosterTimesheetReport);
            ReportName = "RosterTimesheet";
            ReportTitle = "Roster Timesheet";
            // Only these period types are offered, so the date choice is limited to today,
            // tomorrow or a set of periods.
            AddPeriodType(DatePeriodType.Today);
            AddPeriodType(DatePeriodType.Tomorrow);
            AddPeriodType(DatePeriodType.Periods);

            // Filters are added in this order, so employee, department and area appear in that
            // order.
            AddFilter(DefaultFilters.EmployeeFilter);
            AddFilter(DefaultFilters.DepartmentFilter);
            AddFilter(DefaultFilters.AreaFilter);

            SortBy = ShowSortBy();

            #region Toolbar Buttons

            // These buttons let the printed rows be grouped by area or by day.
            AddButton(DefaultToolbarButtons.GroupByArea);
            AddButton(DefaultToolbarButtons.GroupByDay);

            #endregion
        }

        #endregion

        private static SortBy ShowSortBy()
        {
            SortField timeSortField = new SortField();
            SortField employeeSortField = new SortField();
            SortField dutySortField = new SortField();
            SortBy sortBy = new SortBy();
            // The sort starts in data-entry order; the Time field is the only one marked as
            // selected, so rows sort by time until the user picks another field.
            sortBy.SortOrder = SortOrder.DataEntryOrder;

            timeSortField.Caption = "Time";
            timeSortField.Name = "Time";
            timeSortField.IsSelected = true;
            // Name and SortColumn are both "Time" here, so the caption and the sorted column stay
            // the same.
            timeSortField.SortColumn = "Time";
            employeeSortField.Caption = "Employee";
            employeeSortField.Name = "Employee";
            employeeSortField.IsSelected = false;
            employeeSortField.SortColumn = "Employee";
            dutySortField.Caption = "Duty";
            dutySortField.Name = "Duty";
            dutySortField.IsSelected = false;
            dutySortField.SortColumn = "Duty";
            sortBy.AddSortField(timeSortField);
            sortBy.AddSortField(employeeSortField);
            sortBy.AddSortField(dutySortField);

            return sortBy;
        }
    }
    #endregion
}
