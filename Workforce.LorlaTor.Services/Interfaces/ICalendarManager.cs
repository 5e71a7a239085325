using System;
using System.Collections.Generic;
using RENDALOR.Configuration;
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

        /// <summary>
        /// The days of the group's employees from <paramref name="from"/> to <paramref name="to"/>,
        /// each with its leave and day type (an empty leave where the day has none).
        /// </summary>
        IEnumerable<CalendarEmployee> RetrieveEmployeeCalendars(Guid groupId, DateTime from, DateTime to);

        /// <summary>
        /// The employee's day with its leave and day type, or null when the date has no row.
        /// </summary>
        CalendarEmployee RetrieveEmployeeCalendar(Guid employeeId, DateTime date);

        /// <summary>
        /// The blocked date ranges (CalendarBlockedRequestRange) of the group's sites that overlap
        /// the span.
        /// </summary>
        IEnumerable<CalendarBlockedRange> RetrieveBlockedDates(Guid groupId, DateTime from, DateTime to);

        /// <summary>
        /// The site's blocked range that holds the date, or null.
        /// </summary>
        CalendarBlockedRange RetrieveBlockedRange(Guid siteId, DateTime date);

        void CreateBlockedDateRange(CalendarBlockedRange range);

        void DeleteBlockedDateRange(Guid id);

        IEnumerable<Calendar> RetrieveCalendarList();

        /// <summary>
        /// The calendar's public days from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        IEnumerable<CalendarPublic> RetrievePublicCalendar(Calendar calendar, DateTime from, DateTime to);

        /// <summary>
        /// Leave requested and not yet answered, from today on, of the site's employees that the
        /// user may see: one entry a day (employee, day type, times, comment).
        /// </summary>
        IEnumerable<EmployeeLeaveAuditLog> RetrievePendingLeave(Guid userId, Guid siteId);

        /// <summary>
        /// The employee's standard-week day of the date's weekday in the week of the cycle, or one
        /// with no category.
        /// </summary>
        EmployeeStandardWeek RetrieveEmployeeStandardWeek(Guid employeeId, DateTime date, int weekNumber);

        /// <summary>
        /// The employee's standard hours on the date: the full-time hours a week shared over the
        /// days of the employee's standard week (the date's week of the cycle); none on a day
        /// outside it.
        /// </summary>
        decimal RetrieveStandardHours(Guid employeeId, DateTime date, IConfiguration configuration);

        /// <summary>
        /// The employee's leave audit entries with their day type and user, latest first.
        /// </summary>
        IEnumerable<EmployeeLeaveAuditLog> RetrieveLeaveAudit(Guid employeeId);
    }
}
