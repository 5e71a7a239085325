/*
 * A data holder for one leave request: who asked, for which span and day type, and how it was
 * approved or denied. Every member is settable and unchecked.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A leave request of an employee (table EmployeeLeaveRequest).
    /// </summary>
    public class EmployeeLeaveRequest
    {
        public Guid Id { get; set; }
        public Employee Employee { get; set; }
        public Guid GroupId { get; set; }
        public EmployeeLeaveRequestApprovalStatus ApprovalStatus { get; set; }
        public DateTime RequestedDateTime { get; set; }
        /// <summary>
        /// Non-nullable, so when never set it reads as DateTime.MinValue.
        /// </summary>
        public DateTime ApprovalDateTime { get; set; }
        public DateTime FromDateTime { get; set; }
        public DateTime ToDateTime { get; set; }
        public string RequestReason { get; set; }
        public string DenialReason { get; set; }
        public DayType DayType { get; set; }
        /// <summary>
        /// The approver is held as a SecurityUser object, while the group is held only as a Guid.
        /// </summary>
        public SecurityUser Approver { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public bool IsCancellation { get; set; }
        public bool IsNotificationBlocked { get; set; }
    }
}
