using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A range of dates on which a site takes no leave requests.
    /// </summary>
    public class CalendarBlockedRange
    {
        public Guid Id { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Area Site { get; set; } = new Area();
    }
}
