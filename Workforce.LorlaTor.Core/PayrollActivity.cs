using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// One pay line of a shift (table PayrollActivity): its hours or count at a rate, and the
    /// penalty that gave it (Guid.Empty for the ordinary hours).
    /// </summary>
    public class PayrollActivity
    {
        public Guid Id { get; set; }
        public Guid RosterDetailId { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid PenaltyId { get; set; }
        public bool IsActual { get; set; }
        public string Description { get; set; }
        public DateTime ApplicableFrom { get; set; }
        public DateTime ApplicableTo { get; set; }
        public decimal PayItemUnits { get; set; }
        public decimal PayItemRate { get; set; }
        public decimal PayItemAmount { get; set; }
    }
}
