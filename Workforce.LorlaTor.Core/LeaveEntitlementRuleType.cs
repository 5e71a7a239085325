namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How a leave entitlement gives leave (LeaveEntitlement.RuleType, stored as its number).
    /// </summary>
    public enum LeaveEntitlementRuleType
    {
        Accrual
    }
}
