using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee's working hours (table WorkingHours, Employee.WorkingHoursId), as listed for a
    /// salaried employee to pick.
    /// </summary>
    public class WorkingHours
    {
        public Guid Id { get; set; }
        public string Description { get; set; }

        public override string ToString()
        {
            return Description;
        }
    }
}
