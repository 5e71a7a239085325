using System;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The rosters (table Roster) with their areas.
    /// </summary>
    public interface IRosterManager
    {
        Roster Retrieve(Guid id);

        Collection<Roster> RetrieveList(Guid groupId, RosterStatus status);

        /// <summary>
        /// Whether a user has the roster open for editing (Roster.UserLock).
        /// </summary>
        bool IsRosterUserLocked(Guid rosterId);
    }
}
