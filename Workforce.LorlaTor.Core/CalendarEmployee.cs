using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A day of an employee's calendar (table CalendarEmployee): leave requested or taken, and
    /// where it stands.
    /// </summary>
    public class CalendarEmployee
    {
        public Guid Id { get; set; }
        public Leave NotAvailable { get; set; }
        public DateTime CalendarDate { get; set; }
        public SimpleEmployee Employee { get; set; }
        public string UserComments { get; set; }
        public EmployeeLeaveRequestApprovalStatus Status { get; set; }
        public bool IsRequested { get; set; }
        public bool IsCancelled { get; set; }
        public SecurityUser ApprovedBy { get; set; } = new SecurityUser();
        public DateTime ApprovedDate { get; set; }
        public DateTime ProcessedInWeekending { get; set; }
        public decimal LeaveHours { get; set; }
        public WorkingHoursCategory Category { get; set; }

        public bool IsApproved
        {
            get { return Status == EmployeeLeaveRequestApprovalStatus.Approved; }
        }

        /// <summary>
        /// The leave's times on the calendar date; the date alone when there is no leave.
        /// </summary>
        private RosterTimeSpan LeaveSpan()
        {
            if (NotAvailable == null) return new RosterTimeSpan(CalendarDate.Date, CalendarDate.Date);
            return new RosterTimeSpan(NotAvailable.StartTime, NotAvailable.EndTime, CalendarDate);
        }

        /// <summary>
        /// LeaveHours: the standard hours of the day for a paid full day, the leave's hours for
        /// part of a day, none for unpaid leave or none at all.
        /// </summary>
        public void CalculateLeaveHours(decimal standardHours)
        {
            LeaveHours = NotAvailable == null || !NotAvailable.IsPaid ? 0m : NotAvailable.IsFullDay ? standardHours : (decimal)LeaveSpan().Duration.TotalHours;
        }

        /// <summary>
        /// Takes the leave off the day; the day itself stays.
        /// </summary>
        public void ClearLeave()
        {
            NotAvailable = null;
            LeaveHours = 0m;
        }

        /// <summary>
        /// An audit log entry per day, over the leave's times, for the caller to complete (type, user).
        /// </summary>
        public static IEnumerable<EmployeeLeaveAuditLog> ToAuditLog(IEnumerable<CalendarEmployee> calendarEmployees)
        {
            List<EmployeeLeaveAuditLog> logs = new List<EmployeeLeaveAuditLog>();
            foreach (CalendarEmployee calendarEmployee in calendarEmployees)
            {
                RosterTimeSpan span = calendarEmployee.LeaveSpan();
                logs.Add(new EmployeeLeaveAuditLog
                {
                    Id = Guid.NewGuid(),
                    Employee = calendarEmployee.Employee,
                    DayType = calendarEmployee.NotAvailable == null ? null : calendarEmployee.NotAvailable.DayType,
                    FromDateTime = span.Start,
                    ToDateTime = span.End,
                    Comment = calendarEmployee.UserComments,
                    User = new SecurityUser()
                });
            }
            return logs;
        }
    }
}
