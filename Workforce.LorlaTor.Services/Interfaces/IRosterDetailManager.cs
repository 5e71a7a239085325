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

        /// <summary>
        /// The shifts of one roster.
        /// </summary>
        IEnumerable<RosterDetail> RetrieveRosterDetailList(Guid rosterId);

        /// <summary>
        /// Writes the whole shift, adding it when it is not there.
        /// </summary>
        void Save(RosterDetail rosterDetail);

        void Delete(Guid id);

        /// <summary>
        /// The employee's worked shifts (actual times set) from <paramref name="from"/> to
        /// <paramref name="to"/> (dates).
        /// </summary>
        EmployeeRosterNoteCollection RetrieveRosterNotes(Guid employeeId, DateTime from, DateTime to);

        /// <summary>
        /// Every employee's worked shifts from <paramref name="from"/> to <paramref name="to"/>.
        /// </summary>
        EmployeeRosterNoteCollection RetrieveRosterNotes(DateTime from, DateTime to);

        /// <summary>
        /// Writes the shift's actual clock and break times (none where a span is not valid).
        /// </summary>
        void UpdateActuals(Guid id, RosterDetail rosterDetail);
    }
}
