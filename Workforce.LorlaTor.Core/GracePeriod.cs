using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The clock-on, clock-off and break grace minutes of an area or employee (table GracePeriod).
    /// </summary>
    public class GracePeriod
    {
        public Guid Id { get; set; }
        public GracePeriodReferenceCode ReferenceCode { get; set; }
        public Guid ReferenceId { get; set; }
        public int ClockOn { get; set; }
        public int ClockOff { get; set; }
        public int TotalLength { get; set; }
        public int StartIncrement { get; set; }
        public int EndIncrement { get; set; }
        public int BreakLengthIncrement { get; set; }
    }
}
