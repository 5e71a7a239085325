using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The shifts (table RosterDetail) of the rosters.
    /// </summary>
    public interface IRosterDetailManager
    {
        /// <summary>
        /// The shifts from one date to another (both included) of the rosters of the areas.
        /// </summary>
        IEnumerable<RosterDetail> RetrieveRosterDetail(IEnumerable<Guid> areaIds, DateTime from, DateTime to);

        /// <summary>
        /// The shifts from one date to another (both included) of the rosters of the site's areas.
        /// </summary>
        IEnumerable<RosterDetail> RetrieveRosterDetail(Guid siteId, DateTime from, DateTime to);
    }
}
