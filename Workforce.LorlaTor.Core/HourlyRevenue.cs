using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// One hour's revenue of a revenue stream at a site (table HourlyRevenue).
    /// </summary>
    public class HourlyRevenue
    {
        public Guid SiteId { get; set; }
        public Guid RevenueStreamId { get; set; }
        public DateTime RevenueDateTime { get; set; }
        public CostType CostType { get; set; }
        public decimal Amount { get; set; }
    }
}
