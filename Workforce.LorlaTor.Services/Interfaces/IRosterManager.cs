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
        /// Every roster, shift and template of the area.
        /// </summary>
        Collection<Roster> RetrieveAreaList(Guid areaId);

        void Create(Roster roster);

        void UpdateStatus(Guid id, RosterStatus status);

        /// <summary>
        /// Whether a user has the roster open for editing (Roster.UserLock).
        /// </summary>
        bool IsRosterUserLocked(Guid rosterId);

        /// <summary>Writes the roster's description and notes.</summary>
        void Update(Roster roster);

        /// <summary>Marks the roster as open for editing by a user (Roster.UserLock), or no longer.</summary>
        void SetUserLock(Guid rosterId, bool isLocked);
    }
}
