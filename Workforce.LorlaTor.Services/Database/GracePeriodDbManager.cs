using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The grace periods (table GracePeriod) of the areas; handed to AreaDbManager.
    /// </summary>
    public class GracePeriodDbManager : BaseDBManager
    {
        /// <summary>On the program's connection (BaseDBManager.GlobalConnectionString).</summary>
        public GracePeriodDbManager()
        {
        }

        public GracePeriodDbManager(string connectionString)
            : base(connectionString)
        {
        }
    }
}
