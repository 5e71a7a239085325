using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Reads and writes hourly revenue rows (table HourlyRevenue), one per revenue stream, site, hour and cost type.
    /// </summary>
    public interface IHourlyRevenueManager
    {
        void Create(HourlyRevenue revenue);

        void Delete(HourlyRevenue revenue);

        /// <summary>
        /// The revenue of the hours from one time to another: of the site's streams, or for an area
        /// (or a department) its share of the streams given to it (AreaRevenueStreams); actual for
        /// CostType.Actual, else estimated.
        /// </summary>
        IEnumerable<HourlyRevenue> RetrieveRevenueForRange(Guid siteId, Guid areaId, DateTime from, DateTime to, CostType costType);
    }
}
