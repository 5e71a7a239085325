/*
 * A data holder for one roster: its week, area, status, wage and revenue targets and lock flag,
 * all settable without checks.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A week's roster of an area (table Roster); RosterStatus is stored as RosterStatusCodeId.
    /// </summary>
    public class Roster
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public DateTime Weekending { get; set; }
        public DateTime Weekstarting { get; set; }
        /// <summary>
        /// Only the Guid of the roster this one is based on is kept; when unset it reads as
        /// Guid.Empty.
        /// </summary>
        public Guid BasedUponRosterId { get; set; }
        public Area Area { get; set; }
        public int ShiftId { get; set; }
        public RosterStatus RosterStatus { get; set; }
        public bool IsActive { get; set; }
        public decimal TargetWageCostPercent { get; set; }
        public decimal TargetWageAmount { get; set; }
        public int TargetAverageAge { get; set; }
        public int OperationalMinutes { get; set; }
        public DateTime AreaStartOfDay { get; set; }
        public decimal RevenueAmount { get; set; }
        /// <summary>
        /// Despite the Id in its name, this holds a TargetType value, not a key.
        /// </summary>
        public TargetType TargetApplyTypeId { get; set; }
        public string Notes { get; set; }
        public bool IsUserLocked { get; set; }
        public int StandardWorkingWeek { get; set; }
    }
}
