using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Leave taken on a day (StartTime and EndTime as HHmm), of a day type, in an area.
    /// </summary>
    public class Leave : ICloneable
    {
        public int Id { get; set; }
        public RosterTimeSpan LeaveDateTimeSpan { get; set; }
        public bool IsFullDay { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public bool IsPaid { get; set; }
        public bool IsPaidInAdvance { get; set; }
        public DateTime IsPaidInWeekending { get; set; }
        public bool IsCertificateRequired { get; set; }
        public Guid CloudLeaveRequestId { get; set; }
        public Area Area { get; set; }
        public DayType DayType { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
