using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The wage and trading targets (table SiteTarget) of the areas.
    /// </summary>
    public interface ISiteTargetReader
    {
        /// <summary>
        /// The area's own target, or null.
        /// </summary>
        SiteTarget RetrieveSiteTargetForArea(Guid areaId);

        /// <summary>
        /// The nearest target up the area's tree: its own, its parent's, ... up to the site's; an
        /// empty target when none is set.
        /// </summary>
        SiteTarget RetrieveBestSiteTarget(Area area);
    }
}
