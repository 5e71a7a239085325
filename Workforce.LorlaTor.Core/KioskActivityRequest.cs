using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A clock on, clock off or break activity recorded at a kiosk.
    /// </summary>
    public class KioskActivityRequest
    {
        public Guid Id { get; set; }
        public Guid KioskId { get; set; }
        public DateTime ActivityTime { get; set; }
        public int ActivityType { get; set; }
        public Guid RosterDetailId { get; set; }
        public Guid AuthorisingId { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid AreaId { get; set; }
        public bool IsBreakPaid { get; set; }
        public Guid DutyCodeId { get; set; }
        public bool IsOffline { get; set; }
    }
}
