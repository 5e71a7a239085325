using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An allowance or deduction paid to an employee every pay (table EmployeePenalty): the
    /// penalty, its amount and when it is paid. A new one has a new Id.
    /// </summary>
    public class RecurringPenalty
    {
        public RecurringPenalty()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public Employee Employee { get; set; }
        public Penalty Penalty { get; set; }
        public double Amount { get; set; }
        public bool PaidIfExceedsGross { get; set; }
        public bool PaidIfNotRostered { get; set; }
    }
}
