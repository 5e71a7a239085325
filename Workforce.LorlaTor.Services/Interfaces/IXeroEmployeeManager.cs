using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Which Xero employee each of the group's employees is (XeroEmployee).
    /// </summary>
    public interface IXeroEmployeeManager
    {
        /// <summary>The Xero employee id of each linked employee, by employee Id.</summary>
        Dictionary<Guid, string> RetrieveLinks(Guid groupId);

        /// <summary>Replaces the group's links with the given ones.</summary>
        void SaveLinks(Guid groupId, Dictionary<Guid, string> links);
    }
}
