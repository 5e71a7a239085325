/*
 * Copies the few fields a list needs from an Employee and shows them as the full name.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The name, preferred hours and work type of an employee, for lists.
    /// </summary>
    public class SimpleEmployee
    {
        /// <summary>
        /// The employee must not be null, as each field is read from it; a missing WorkType gives
        /// WorkTypeId 0.
        /// </summary>
        public SimpleEmployee(Employee employee)
        {
            Id = employee.Id;
            FirstName = employee.FirstName;
            LastName = employee.LastName;
            PreferredHours = employee.PreferredHours;
            WorkTypeId = employee.WorkType == null ? 0 : employee.WorkType.Id;
        }

        public Guid Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public double PreferredHours { get; set; }
        public int WorkTypeId { get; set; }

        public override string ToString()
        {
            // A null part joins as empty text, so FirstName null and LastName "X" give " X".
            return FirstName + " " + LastName;
        }
    }
}
