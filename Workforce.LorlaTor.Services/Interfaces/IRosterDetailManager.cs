using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The shifts of the rosters (table RosterDetail).
    /// </summary>
    public interface IRosterDetailManager
    {
        /// <summary>
        /// The shift, or null when there is none.
        /// </summary>
        RosterDetail RetrieveRosterDetail(Guid id);

        /// <summary>
        /// Writes the shift's employee, employee types, classifications and duties.
        /// </summary>
        void Update(Guid id, RosterDetail rosterDetail);

        /// <summary>
        /// Links the shift to the auction that offers it; 0 unlinks it.
        /// </summary>
        void SetAuctionId(Guid rosterDetailId, int auctionId);
    }
}
