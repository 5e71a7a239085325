using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The wage adjustments on roster shifts (table RosterSundry).
    /// </summary>
    public interface IRosterSundryManager
    {
        /// <summary>The sundries of the roster's shifts, with their penalties.</summary>
        IEnumerable<RosterSundry> RetrieveList(Guid rosterId);

        void Insert(RosterSundry sundry);

        void Delete(Guid id);
    }
}
