using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A leave entitlement rule (table LeaveEntitlement): the day type it is for, and how much
    /// leave it gives (an accrual: RuleAmount hours a year).
    /// </summary>
    public class LeaveEntitlement
    {
        public Guid Id { get; set; }
        public DayType DayType { get; set; }
        public LeaveEntitlementRuleType RuleType { get; set; }
        public decimal RuleAmount { get; set; }

        public override string ToString()
        {
            return string.Format("{0}: {1} {2:f}", DayType == null ? string.Empty : DayType.Description, RuleType, RuleAmount);
        }
    }
}
