using System;

namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// An employee as the payroll exports' employee lists send it: the payroll number, names,
    /// start and termination dates and the default area (department) with its site (location).
    /// </summary>
    public class PayrollEmployee
    {
        public Guid EmployeeId { get; set; }
        public int PayrollNumber { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime? TerminationDate { get; set; }
        public string Department { get; set; }
        public string Location { get; set; }
    }
}
