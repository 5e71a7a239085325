/*
 * Finds the wage-cost target that applies to an area. It climbs from the area through its super
 * areas toward its site until one of them has a row in SiteTarget.
 */
using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The site targets (table SiteTarget) of the areas; handed to AreaDbManager.
    /// </summary>
    public class SiteTargetDbReader : BaseDBManager, ISiteTargetReader
    {
        /// <summary>On the program's connection (BaseDBManager.GlobalConnectionString).</summary>
        public SiteTargetDbReader()
        {
        }

        public SiteTargetDbReader(string connectionString)
            : base(connectionString)
        {
        }

        public SiteTarget RetrieveSiteTargetForArea(Guid areaId)
        {
            // With no ORDER BY, several rows for one area give whichever comes first, and no row
            // gives null.
            return DbQuery.Read(this, "SELECT * FROM SiteTarget WHERE AreaId=@AreaId", r => new SiteTarget
            {
                Id = r.Get<Guid>("Id"),
                AreaId = r.Get<Guid>("AreaId"),
                TargetWageCostPercentage = r.Get<decimal>("TargetWageCostPercentage"),
                TargetWageAmount = r.Get<decimal>("TargetWageAmount"),
                TargetApplyTypeId = r.Get<TargetType>("TargetApplyTypeId"),
                TargetAverageAge = r.Get<int>("TargetAverageAge"),
                SpecificEmployeeTypes = r.Get<bool>("SpecificEmployeeTypes"),
                OperationalMinutes = r.Get<int>("OperationalMinutes"),
                AreaStartOfDay = r.Get<DateTime>("AreaStartOfDay")
            }, "@AreaId", areaId).FirstOrDefault();
        }

        public SiteTarget RetrieveBestSiteTarget(Area area)
        {
            Guid areaId = area.Id;
            // At most four levels are checked, stopping early at the site itself or when no parent
            // is found. For example, area A without a target, under super area B without one,
            // under site S with one, returns S's target, whose AreaId is S rather than A.
            for (int depth = 0; depth < 4 && areaId != Guid.Empty; depth++)
            {
                SiteTarget target = RetrieveSiteTargetForArea(areaId);
                if (target != null) return target;
                if (areaId == area.SiteId) break;
                // An Area row that is not found yields a default Guid, which ends the loop.
                areaId = DbQuery.Read(this, "SELECT SuperAreaId FROM Area WHERE ID=@Id", r => r.Get<Guid>("SuperAreaId"), "@Id", areaId).FirstOrDefault();
            }
            // When nothing is found, this returns a blank target carrying the requested area's Id,
            // never null.
            return new SiteTarget { AreaId = area.Id };
        }
    }
}
