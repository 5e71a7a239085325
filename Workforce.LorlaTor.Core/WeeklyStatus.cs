using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The payroll state of a group's week (table WeeklyStatus).
    /// </summary>
    public class WeeklyStatus
    {
        public DateTime WeekendingDate { get; set; }
        public Guid GroupId { get; set; }
        public WeeklyStatusCode WeeklyStatusCode { get; set; }
    }
}
