using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The site targets (table SiteTarget) of the areas; handed to AreaDbManager.
    /// </summary>
    public class SiteTargetDbReader : BaseDBManager
    {
        public SiteTargetDbReader(string connectionString)
            : base(connectionString)
        {
        }
    }
}
