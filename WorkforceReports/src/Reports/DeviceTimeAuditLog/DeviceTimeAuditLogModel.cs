/*
 * Declares a report's metadata through the Report attribute. The constructor sets its names, the
 * presenter type that produces its output, a custom date range period and a single-select employee
 * filter.
 */
using System;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.Reports.Filters;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.Reports.DeviceTimeAuditLog
{
    [Report(
        Guid="8F87B647-6C14-483B-920C-76A12BD26FDA", 
        Description="Device Times Audit", 
        Executer="DeviceTimeAuditLog",
        Comment="This report displays a list of device (kiosk) clock times. It can be filtered by Date Range and/or Employee.",
        CategoryGuid = "D6DB5B15-4248-4c5c-B391-F270D016C5F5",
        IsLiteReport = true,
        IsExportable = false,
        SecurityBit = 192
    )]
    public class DeviceTimeAuditLogModel : ReportModel.Report
    {
        public DeviceTimeAuditLogModel()
        {
            ReportName = "DeviceTimesAuditReport";
            ReportTitle = "Device Times Audit Report";
            // Only the presenter's type is recorded here; this class creates no presenter.
            ReportObject = typeof(DeviceTimeAuditLogPresenter);

            AddPeriodType(DatePeriodType.CustomRange);

            // These two settings supply the range bounds and the optional employee parameter that
            // the presenter reads.
            AddFilter(DefaultFilters.SingleSelectEmployeeFilter);
        }
    }
}
