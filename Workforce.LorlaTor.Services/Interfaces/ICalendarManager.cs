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

        /// <summary>
        /// The group's leave requests (table EmployeeLeaveRequest) with their employee (name, group, work type, default area), day
        /// type and approver, by requested time.
        /// </summary>
        IEnumerable<EmployeeLeaveRequest> RetrieveLeaveRequests(Guid groupId);

        /// <summary>
        /// Writes the request's day type, status, approval time, denial reason and approver.
        /// </summary>
        void UpdateLeaveRequest(EmployeeLeaveRequest request);

        /// <summary>
        /// The employee's days from <paramref name="from"/> to <paramref name="to"/> (dates), with
        /// their day type's description.
        /// </summary>
        IEnumerable<CalendarEmployee> RetrieveEmployeeCalendar(Guid employeeId, DateTime from, DateTime to);

        /// <summary>
        /// The days of the group's public calendar (CalendarPublic of the calendar that has no
        /// super calendar) from <paramref name="from"/> to <paramref name="to"/> (dates).
        /// </summary>
        IEnumerable<CalendarPublic> RetrievePublicCalendar(DateTime from, DateTime to);

        /// <summary>
        /// Adds the day to the group's public calendar.
        /// </summary>
        void CreatePublicCalendar(CalendarPublic day);

        void DeletePublicCalendar(Guid id);
    }
}
