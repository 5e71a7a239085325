using RENDALOR.Database.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The users of the system (table SecUser).
    /// </summary>
    public class SecurityUserDbManager : BaseDBManager, ISecurityUserManager
    {
        public SecurityUserDbManager(string connectionString)
            : base(connectionString)
        {
        }
    }
}
