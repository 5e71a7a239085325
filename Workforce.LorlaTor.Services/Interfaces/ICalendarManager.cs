using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employees' calendars (table CalendarEmployee) and the leave audit log.
    /// </summary>
    public interface ICalendarManager
    {
        /// <summary>
        /// The employee's days from <paramref name="from"/> to <paramref name="to"/> (dates) that
        /// hold the cloud leave request's leave.
        /// </summary>
        IEnumerable<CalendarEmployee> RetrieveEmployeeCalendarRange(Guid employeeId, Guid cloudLeaveRequestId, DateTime from, DateTime to);

        void CreateLeaveAudit(Guid groupId, EmployeeLeaveAuditLog auditLog);

        /// <summary>
        /// Writes the employee's day, adding it when the employee has no row for the date.
        /// </summary>
        void UpdateInsertEmployeeCalendar(CalendarEmployee calendarEmployee);

        void DeleteEmployeeCalendar(DateTime calendarDate, Guid employeeId);
    }
}
