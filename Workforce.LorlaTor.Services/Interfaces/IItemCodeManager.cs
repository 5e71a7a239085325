using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// A group's payroll item codes (ItemCode) and what each pays (ItemCodeLink).
    /// </summary>
    public interface IItemCodeManager
    {
        IList<ItemCode> RetrieveList(Guid groupId);

        /// <summary>The code linked to each penalty or wage rate, by its Id.</summary>
        Dictionary<Guid, string> RetrieveLinkedCodes(Guid groupId);

        /// <summary>What a code may pay: the active penalties and the wage rates (their ordinary hours).</summary>
        IList<ICode> RetrievePayItems();

        /// <summary>Writes the group's codes and their links as given; codes not given are removed.</summary>
        void Save(Guid groupId, IEnumerable<ItemCode> codes);
    }
}
