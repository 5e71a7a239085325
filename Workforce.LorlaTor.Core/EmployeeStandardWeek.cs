using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The working-hours category of an employee's weekday in one week of the standard-week cycle
    /// (table EmployeeStandardWeek).
    /// </summary>
    public class EmployeeStandardWeek
    {
        public Guid EmployeeId { get; set; }
        public DayOfWeek DayOfWeek { get; set; }
        public int WeekNumber { get; set; }
        public WorkingHoursCategory Category { get; set; }
    }
}
