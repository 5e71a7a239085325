using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A calendar of public days (table Calendar); employees name theirs by Employee.CalendarId.
    /// </summary>
    public class Calendar
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public Guid SuperCalendarId { get; set; }
    }
}
