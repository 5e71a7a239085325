using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A recorded change to a shift's actual times (table AuditTAAdjustments): the times before
    /// and after, who made it, where and why.
    /// </summary>
    public class TimeAttendanceAdjustment
    {
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        public TimeAttendanceAdjustmentSource Source { get; set; }
        public TimeAttendanceAdjustmentType AdjustmentType { get; set; }
        public Guid AdjustReasonId { get; set; }
        public DateTime AuditDateTime { get; set; }
        public Guid AreaId { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid RosterDetailId { get; set; }
        public RosterDateTime Initial { get; set; }
        public RosterDateTime Adjusted { get; set; }
    }
}
