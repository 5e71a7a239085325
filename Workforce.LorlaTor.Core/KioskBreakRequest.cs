using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A break of a shift set at a kiosk.
    /// </summary>
    public class KioskBreakRequest
    {
        public Guid KioskId { get; set; }
        public DateTime RequestTime { get; set; }
        public RosterTimeSpan Break { get; set; }
    }
}
