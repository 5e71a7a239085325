using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A change to a shift's clock times recorded by a time and attendance device or a user (table
    /// AuditTAAdjustments): the times before and after it.
    /// </summary>
    public class TimeAttendanceAuditLog
    {
        public Guid Id { get; set; }
        public DateTime AuditDateTime { get; set; }
        public int SourceId { get; set; }
        public int AdjustmentType { get; set; }
        public Employee Employee { get; set; }
        public Area Area { get; set; }
        public RosterTimeSpan Initial { get; set; }
        public RosterTimeSpan Adjusted { get; set; }
    }
}
