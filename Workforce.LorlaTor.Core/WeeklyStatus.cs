using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Where a group's pay week stands (table WeeklyStatus).
    /// </summary>
    public class WeeklyStatus
    {
        public DateTime Weekending { get; set; }
        public Guid GroupId { get; set; }
        public WeeklyStatusCode WeeklyStatusCode { get; set; }

        /// <summary>The week ending, as the payroll screens list it.</summary>
        public override string ToString()
        {
            return Weekending.ToShortDateString();
        }
    }
}
