using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The leave entitlements (table LeaveEntitlement); the payroll engine is handed it and reads nothing from it yet.
    /// </summary>
    public class LeaveEntitlementDbManager : BaseDBManager
    {
        public LeaveEntitlementDbManager(string connectionString)
            : base(connectionString)
        {
        }
    }
}
