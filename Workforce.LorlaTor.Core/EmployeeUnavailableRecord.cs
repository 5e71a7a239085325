using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A time of a day of the week at which an employee is not available (StartTime and EndTime as HHmm).
    /// </summary>
    public class EmployeeUnavailableRecord
    {
        public Guid EmployeeId { get; set; }
        public int StartTime { get; set; }
        public int EndTime { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
    }
}
