using System;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Leave that an accrual entitlement builds up.
    /// </summary>
    public static class LeaveBalanceCalculator
    {
        /// <summary>
        /// The hours accrued from <paramref name="start"/> to <paramref name="end"/> at
        /// <paramref name="ruleAmount"/> hours a full week; none when the end is not after the start.
        /// </summary>
        public static decimal CalculateLeave(DateTime start, DateTime end, decimal ruleAmount)
        {
            if (end.Date <= start.Date) return 0m;
            return Math.Round((decimal)(end.Date - start.Date).Days / 7m * ruleAmount, 4);
        }
    }
}
