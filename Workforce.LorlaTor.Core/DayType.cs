using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A kind of day or leave (table DayType). Active is the DTO's IsActive.
    /// </summary>
    public class DayType
    {
        public int Id { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public bool IsAvailable { get; set; }
        public bool InPlanningList { get; set; }
        public decimal LeaveLoading { get; set; }
        public int TypeIndicator { get; set; }
        public bool IsLeave { get; set; }
        public bool IsLeavePaid { get; set; }
        public bool IsKioskLeaveRequest { get; set; }
        public bool InHistoricalList { get; set; }
        public int ShowLiabilityAfterYears { get; set; }
        public bool IsLiability { get; set; }
        public int UpdateNumber { get; set; }

        /// <summary>
        /// Whether the roster editor shows the day's shifts in red. The DayType table has no such
        /// column: the payroll engine sets it for a public holiday and for a day of leave.
        /// </summary>
        public bool IsHighlightedInRoster { get; set; }
    }
}
