using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An entry of the leave audit log (table EmployeeLeaveAuditLog); AuditRequestType is stored as RequestType.
    /// </summary>
    public class EmployeeLeaveAuditLog
    {
        public Guid Id { get; set; }
        public Guid GroupId { get; set; }
        public SimpleEmployee Employee { get; set; }
        public DayType DayType { get; set; }
        public LeaveRequestAuditType AuditRequestType { get; set; }
        public DateTime FromDateTime { get; set; }
        public DateTime ToDateTime { get; set; }
        public DateTime RequestedDateTime { get; set; }
        public string Comment { get; set; }
        public SecurityUser User { get; set; }
    }
}
