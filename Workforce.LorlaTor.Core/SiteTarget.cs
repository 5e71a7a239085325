/*
 * Holds one area's target figures, keyed by AreaId: a wage cost percentage, a wage amount, an
 * average age and operational minutes, with a TargetType value attached.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An area's wage and staffing targets (table SiteTarget).
    /// </summary>
    public class SiteTarget
    {
        public Guid Id { get; set; }
        public Guid AreaId { get; set; }
        public decimal TargetWageCostPercentage { get; set; }
        public decimal TargetWageAmount { get; set; }
        /// <summary>
        /// Despite the Id suffix, this holds a TargetType enum value, not a Guid.
        /// </summary>
        public TargetType TargetApplyTypeId { get; set; }
        public int TargetAverageAge { get; set; }
        public bool SpecificEmployeeTypes { get; set; }
        public int OperationalMinutes { get; set; }
        public DateTime AreaStartOfDay { get; set; }
    }
}
