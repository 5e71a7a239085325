/*
 * Shows an employee's calendar entries over a window around a date in a modal view and lets the
 * user add approved leave or remove a day. Display loads the employee and sets From and To before
 * attaching the view. Days queries the calendar manager on every read rather than caching.
 * AddLeave and RemoveDay write straight to the calendar manager and need the Employee set by
 * Display. The security manager decides whether editing is enabled.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Configuration;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// An employee's calendar (CalendarEmployee) around a date: its days shown, leave added to a
    /// day and days removed.
    /// </summary>
    public class EmployeeCalendarPresenter : IDisposable
    {
        /// <summary>
        /// Right "Calendars" Edit.
        /// </summary>
        private const int CalendarsEdit = 25;

        private readonly IEmployeeCalendarView m_view;
        private readonly ICalendarManager m_calendarManager;
        private readonly IEmployeeManager m_employeeManager;
        private readonly IDayTypeManager m_dayTypeManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        private readonly SecurityUser m_user;

        public EmployeeCalendarPresenter(IEmployeeCalendarView view, ICalendarManager calendarManager, IEmployeeManager employeeManager,
            IDayTypeManager dayTypeManager, IConfiguration configuration, SecurityManager security, SecurityUser user)
        {
            m_view = view;
            m_calendarManager = calendarManager;
            m_employeeManager = employeeManager;
            m_dayTypeManager = dayTypeManager;
            m_configuration = configuration;
            m_security = security;
            m_user = user;
        }

        public Employee Employee { get; private set; }

        /// <summary>
        /// The first and last dates shown: the week before the date and five weeks after it.
        /// </summary>
        public DateTime From { get; set; }
        public DateTime To { get; set; }

        public void Display(Guid employeeId, DateTime date)
        {
            Employee = m_employeeManager.Retrieve(employeeId);
            // An unknown employee opens nothing and leaves Employee null.
            if (Employee == null) return;
            // Time of day is dropped, so the window spans 43 whole days including both ends.
            From = date.Date.AddDays(-7);
            To = date.Date.AddDays(35);
            m_view.AttachPresenter(this);
            try
            {
                // Editing is enabled only with the Calendars Edit right; the view gets the active
                // absence and day-in-lieu day types to choose from.
                m_view.IsEditEnabled = m_security.HasAccessTo(CalendarsEdit);
                m_view.Display(Employee, m_dayTypeManager.RetrieveActiveList(DayTypeListType.AbsenceOrDayInLieu));
            }
            finally
            {
                // The presenter is detached even when Display throws.
                m_view.DetachPresenter();
            }
        }

        public IEnumerable<CalendarEmployee> Days
        {
            // Needs Employee set; after Dispose it is null.
            get { return m_calendarManager.RetrieveEmployeeCalendar(Employee.Id, From, To); }
        }

        /// <summary>
        /// Puts approved leave of the day type on the date: the whole day when both times (hhmm) are
        /// 0, else from start to end.
        /// </summary>
        public void AddLeave(DateTime date, DayType dayType, int startTime, int endTime, string comment)
        {
            // E.g. 0 and 0 give a full day, while 900 and 1300 give a part day from 09:00 to
            // 13:00.
            bool fullDay = startTime == 0 && endTime == 0;
            // The leave is recorded as already approved by the current user, now. It takes its
            // paid flag from the day type and its area from the employee's default area, and its
            // weekending is worked out from the configured week start.
            CalendarEmployee day = new CalendarEmployee
            {
                CalendarDate = date.Date,
                Employee = new SimpleEmployee(Employee),
                UserComments = comment,
                NotAvailable = new Leave { DayType = dayType, IsPaid = dayType.IsLeavePaid, Area = Employee.DefaultArea, IsFullDay = fullDay, StartTime = startTime, EndTime = endTime },
                ProcessedInWeekending = DateUtilities.Weekending(date, m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek)),
                Status = EmployeeLeaveRequestApprovalStatus.Approved,
                ApprovedBy = m_user,
                ApprovedDate = DateTime.Now
            };
            // Leave hours are worked out from the employee's standard hours on that date before
            // the day is written.
            day.CalculateLeaveHours(m_calendarManager.RetrieveStandardHours(Employee.Id, day.CalendarDate, m_configuration));
            m_calendarManager.UpdateInsertEmployeeCalendar(day);
        }

        public void RemoveDay(CalendarEmployee day)
        {
            // The delete is keyed by the day's date and this presenter's employee; no other part
            // of the day object is used.
            m_calendarManager.DeleteEmployeeCalendar(day.CalendarDate, Employee.Id);
        }

        public void Dispose()
        {
            // Clears Employee, so Days and the edit methods need a new Display afterwards.
            Employee = null;
        }
    }
}
