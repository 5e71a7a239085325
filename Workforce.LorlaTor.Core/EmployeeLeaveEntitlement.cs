using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A leave entitlement that an employee has from a date (table EmployeeLeaveEntitlement).
    /// </summary>
    public class EmployeeLeaveEntitlement
    {
        public Guid Id { get; set; }
        public Guid EmployeeId { get; set; }
        public LeaveEntitlement Entitlement { get; set; }
        public DateTime StartDate { get; set; }
    }
}
