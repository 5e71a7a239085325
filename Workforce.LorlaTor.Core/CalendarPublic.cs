using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A day of a public calendar (table CalendarPublic): a holiday or a blocked holiday.
    /// </summary>
    public class CalendarPublic
    {
        public Guid Id { get; set; }
        public DateTime CalendarDate { get; set; }
        public PublicDayType DayTypeCode { get; set; }
        public string Description { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
    }
}
