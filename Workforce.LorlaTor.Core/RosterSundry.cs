using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A wage adjustment (an allowance or deduction penalty) on one shift of a roster (table
    /// RosterSundry): the shift, the penalty and its amount. A new one has a new Id.
    /// </summary>
    public class RosterSundry
    {
        public RosterSundry()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; set; }
        public Guid RosterDetailId { get; set; }
        public Penalty Penalty { get; set; }
        public decimal Amount { get; set; }
    }
}
