using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The users (table SecUser) with their security groups.
    /// </summary>
    public interface ISecurityUserManager
    {
        IEnumerable<SecurityUser> RetrieveList();
    }
}
