using System;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Daily revenue (table Revenue).
    /// </summary>
    public interface IRevenueManager
    {
        /// <summary>
        /// Rebuilds a site's daily revenue for the date from its hourly revenue.
        /// </summary>
        void CopyFromHourly(Guid siteId, DateTime date);
    }
}
