using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A card number given to an employee (table EmployeeCard).
    /// </summary>
    public class EmployeeCard
    {
        public string EmployeeName { get; set; }
        public Guid EmployeeId { get; set; }
        public string CardNumber { get; set; }
    }
}
