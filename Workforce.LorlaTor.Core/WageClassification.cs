using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A classification of a wage rate with its rate.
    /// </summary>
    public class WageClassification
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public WageRate WageRate { get; set; }
        public int Category { get; set; }
        public decimal Rate { get; set; }
    }
}
