/*
 * Lists a group's leave requests and records a decision on each one. Display attaches the
 * presenter, fills the grid through LoadView and detaches in a finally block. In between, the view
 * calls back into IsVisible for filtering and into Approve, Deny, ChangeLeaveType and the calendar
 * viewers. Approve checks each day's payroll week first, then writes the calendar days, audit
 * entries and the request's new status in one transaction; Deny writes only an audit entry and the
 * status. The user passed to the constructor is stamped as approver and as the audit user.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The group's leave requests: lists and filters them, and approves (the leave goes on the
    /// employee's calendar, a day a row) or denies them, each with a leave audit entry.
    /// </summary>
    public class LeaveRequestListPresenter
    {
        /// <summary>
        /// Right "Leave Approvals" Edit: approve and deny.
        /// </summary>
        private const int LeaveApprovalsEdit = 159;

        private readonly ILeaveRequestListView m_view;
        private readonly ICalendarManager m_calendarManager;
        private readonly IDayTypeManager m_dayTypeManager;
        private readonly IWeeklyStatusManager m_weeklyStatusManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        private readonly SecurityUser m_user;

        public LeaveRequestListPresenter(ILeaveRequestListView view, ICalendarManager calendarManager, IDayTypeManager dayTypeManager,
            IWeeklyStatusManager weeklyStatusManager, IConfiguration configuration, SecurityManager security, SecurityUser user)
        {
            m_view = view;
            m_calendarManager = calendarManager;
            m_dayTypeManager = dayTypeManager;
            m_weeklyStatusManager = weeklyStatusManager;
            m_configuration = configuration;
            m_security = security;
            m_user = user;
            // Both filters start at -1, so every request passes IsVisible until the view sets one.
            TypeFilterIndex = -1;
            StatusFilterIndex = -1;
        }

        /// <summary>
        /// The DayType Id shown, -1 for all.
        /// </summary>
        public int TypeFilterIndex { get; set; }

        /// <summary>
        /// The EmployeeLeaveRequestApprovalStatus (as int) shown, -1 for all.
        /// </summary>
        public int StatusFilterIndex { get; set; }

        public void Display()
        {
            // The presenter is attached before loading because LoadView drives the view, which may
            // call back here; the finally detaches it even when loading or display throws.
            m_view.AttachPresenter(this);
            try
            {
                LoadView(true);
                m_view.Display();
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>
        /// Fills the list with the group's requests; the first load also fills the filters.
        /// </summary>
        public void LoadView(bool initialise)
        {
            if (initialise)
            {
                // Only the first load sets edit rights and fills the status and type lists; a call
                // with false keeps them and rebuilds the rows alone.
                m_view.IsEditEnabled = m_security.HasAccessTo(LeaveApprovalsEdit);
                m_view.LoadStatuses();
                m_view.LoadRequestTypes(m_dayTypeManager.RetrieveActiveList(DayTypeListType.AbsenceOrDayInLieu));
            }
            // EndUpdate sits in the finally, so the grid is released even if retrieving the
            // requests throws.
            m_view.BeginUpdate();
            try
            {
                m_view.SetupGrid();
                // The group comes from the GroupId site setting, so the list holds every request
                // of that group.
                foreach (EmployeeLeaveRequest request in m_calendarManager.RetrieveLeaveRequests(m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId)))
                {
                    m_view.AddLeaveRequest(request);
                }
                // Sorting, filtering and clearing the selection happen once, after all rows are
                // in, so no row from an earlier load stays selected.
                m_view.SortGrid();
                m_view.FilterGrid();
                m_view.UnselectAll();
            }
            finally
            {
                m_view.EndUpdate();
            }
        }

        public bool IsVisible(EmployeeLeaveRequest request)
        {
            // A row passes when each filter is -1 or matches. For example, StatusFilterIndex 2
            // with TypeFilterIndex -1 shows every request whose status casts to 2, of any type. A
            // request with no DayType is hidden whenever a type filter is set.
            return request != null
                && (StatusFilterIndex == -1 || (int)request.ApprovalStatus == StatusFilterIndex)
                && (TypeFilterIndex == -1 || (request.DayType != null && request.DayType.Id == TypeFilterIndex));
        }

        /// <summary>
        /// Shows the reason given for the request (and for its denial); changes nothing.
        /// </summary>
        public bool ViewReason(EmployeeLeaveRequest request)
        {
            // The shown text is the request reason, or a placeholder, followed by any denial
            // reason on its own paragraph.
            string text = string.IsNullOrEmpty(request.RequestReason) ? "No reason given." : request.RequestReason;
            if (!string.IsNullOrEmpty(request.DenialReason)) text += "\n\nDenied: " + request.DenialReason;
            MessageBox.Show(text, "Reason for " + request.Employee, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return false;
        }

        public void ViewEmployeeCalendar(Guid employeeId, DateTime date)
        {
            // The calendar presenter is resolved per call and disposed once its screen returns.
            using (EmployeeCalendarPresenter presenter = IoC.Resolve<EmployeeCalendarPresenter>())
            {
                presenter.Display(employeeId, date);
            }
        }

        public void ViewPublicCalendar()
        {
            using (PublicCalendarPresenter presenter = IoC.Resolve<PublicCalendarPresenter>())
            {
                presenter.Display();
            }
        }

        /// <summary>
        /// Puts the leave on the employee's calendar, approved, for every day of the request, with
        /// an audit entry a day, and marks the request approved. Refused when a day falls in a
        /// week whose payroll is in progress or done.
        /// </summary>
        public bool Approve(EmployeeLeaveRequest request)
        {
            // The start day fixes the week boundaries used both for the lock check and for
            // ProcessedInWeekending.
            DayOfWeek startDayOfWeek = m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            List<CalendarEmployee> days = new List<CalendarEmployee>();
            // Only dates are compared, so a request from the 3rd at 14:00 to the 5th at 09:00
            // yields the 3rd, 4th and 5th; when the end date falls before the start date, no days
            // are built.
            for (DateTime date = request.FromDateTime.Date; date <= request.ToDateTime.Date; date = date.AddDays(1))
            {
                // Every day is checked before anything is written, so one locked week rejects the
                // whole request and leaves the calendar and the request unchanged.
                if (IsWeekLockedOut(request.Employee.GroupId, date, startDayOfWeek))
                {
                    MessageBox.Show(string.Format("Calendar cannot be modified because Payroll is in progress or has been completed for the week ending {0:d}.", DateUtilities.Weekending(date, startDayOfWeek)),
                        "Payroll", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                CalendarEmployee day = ToCalendarEmployee(request, date, startDayOfWeek);
                // The day's leave hours are worked out from the employee's standard hours on that
                // date.
                day.CalculateLeaveHours(m_calendarManager.RetrieveStandardHours(request.Employee.Id, date, m_configuration));
                days.Add(day);
            }

            // The calendar rows, audit entries and status change share one scope; if Complete is
            // not reached, disposing the scope aborts the transaction.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                foreach (CalendarEmployee day in days)
                {
                    m_calendarManager.UpdateInsertEmployeeCalendar(day);
                }
                // The audit entries are derived from the same day list that was just written, then
                // stamped by WriteAudit.
                WriteAudit(request, CalendarEmployee.ToAuditLog(days), LeaveRequestAuditType.Accepted);
                SetOutcome(request, EmployeeLeaveRequestApprovalStatus.Approved);
                scope.Complete();
            }
            return true;
        }

        /// <summary>
        /// Marks the request denied, with an audit entry over its span; the calendar is untouched.
        /// </summary>
        public bool Deny(EmployeeLeaveRequest request)
        {
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                // A denial has a single audit entry spanning the whole request, with its start and
                // end dates joined to the request's times.
                WriteAudit(request, new[]
                {
                    new EmployeeLeaveAuditLog
                    {
                        Employee = new SimpleEmployee(request.Employee),
                        DayType = request.DayType,
                        FromDateTime = DateUtilities.EncodeTime(request.FromDateTime, request.StartTime),
                        ToDateTime = DateUtilities.EncodeTime(request.ToDateTime, request.EndTime),
                        Comment = request.RequestReason
                    }
                }, LeaveRequestAuditType.Rejected);
                SetOutcome(request, EmployeeLeaveRequestApprovalStatus.Denied);
                scope.Complete();
            }
            return true;
        }

        public void ChangeLeaveType(EmployeeLeaveRequest request, DayType type)
        {
            // A null request or type is ignored; otherwise the new type is saved at once, outside
            // any transaction, whatever the request's status.
            if (request == null || type == null) return;
            request.DayType = type;
            m_calendarManager.UpdateLeaveRequest(request);
        }

        /// <summary>
        /// One day of the request as approved leave (full day when both times are 0; paid when the
        /// employee has a work type and the day type is paid leave).
        /// </summary>
        private CalendarEmployee ToCalendarEmployee(EmployeeLeaveRequest request, DateTime date, DayOfWeek startDayOfWeek)
        {
            // Both times 0 mean a full day, and its times are stored as 0; StartTime 0 with
            // EndTime 240 is a part day that keeps both times.
            bool fullDay = request.StartTime == 0 && request.EndTime == 0;
            // Leave is paid only when the employee has a work type whose Id is not 0 and the day
            // type is paid leave; the leave is booked against the employee's default area.
            return new CalendarEmployee
            {
                CalendarDate = date,
                Employee = new SimpleEmployee(request.Employee),
                UserComments = request.RequestReason,
                NotAvailable = new Leave
                {
                    DayType = request.DayType,
                    IsPaid = request.Employee.WorkType != null && request.Employee.WorkType.Id != 0 && request.DayType.IsLeavePaid,
                    Area = request.Employee.DefaultArea,
                    IsFullDay = fullDay,
                    StartTime = fullDay ? 0 : request.StartTime,
                    EndTime = fullDay ? 0 : request.EndTime
                },
                ProcessedInWeekending = DateUtilities.Weekending(date, startDayOfWeek),
                Status = EmployeeLeaveRequestApprovalStatus.Approved,
                ApprovedBy = m_user,
                ApprovedDate = DateTime.Now,
                IsRequested = false,
                IsCancelled = false
            };
        }

        private void WriteAudit(EmployeeLeaveRequest request, IEnumerable<EmployeeLeaveAuditLog> entries, LeaveRequestAuditType type)
        {
            foreach (EmployeeLeaveAuditLog entry in entries)
            {
                // Each entry gets its own clone of the user rather than sharing the one instance.
                entry.User = (SecurityUser)m_user.Clone();
                entry.GroupId = request.GroupId;
                entry.RequestedDateTime = DateTime.Now;
                entry.AuditRequestType = type;
                // Each entry is created separately; when called from Approve or Deny this happens
                // inside their transaction.
                m_calendarManager.CreateLeaveAudit(request.GroupId, entry);
            }
        }

        private void SetOutcome(EmployeeLeaveRequest request, EmployeeLeaveRequestApprovalStatus status)
        {
            // The passed request object itself is changed before saving, so the caller's instance
            // carries the new status, approver and time.
            request.ApprovalStatus = status;
            request.Approver = m_user;
            request.ApprovalDateTime = DateTime.Now;
            m_calendarManager.UpdateLeaveRequest(request);
        }

        /// <summary>
        /// As the TCP server: only a week whose payroll is processing, ready or complete is locked.
        /// </summary>
        private bool IsWeekLockedOut(Guid groupId, DateTime date, DayOfWeek startDayOfWeek)
        {
            // A week without a status row is treated as open; only the three payroll states below
            // lock it.
            WeeklyStatus status = m_weeklyStatusManager.Retrieve(DateUtilities.Weekending(date, startDayOfWeek), groupId);
            return status != null && (status.WeeklyStatusCode == WeeklyStatusCode.PayrollProcessing
                || status.WeeklyStatusCode == WeeklyStatusCode.WeekReadyToBePayrolled
                || status.WeeklyStatusCode == WeeklyStatusCode.PayrollComplete);
        }
    }
}
