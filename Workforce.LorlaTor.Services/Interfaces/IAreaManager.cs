using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The areas (table Area) of a group: its sites, their departments and the areas under those.
    /// </summary>
    public interface IAreaManager
    {
        /// <summary>
        /// The area with its trading day, or null when there is none.
        /// </summary>
        Area Retrieve(Guid id);

        Area RetrieveSite(Guid siteId);

        /// <summary>
        /// The groups (the areas whose ID is their GroupId).
        /// </summary>
        List<Area> RetrieveGroupList();

        Collection<Area> RetrieveSiteList(Guid groupId);

        Collection<Area> RetrieveDepartments(Guid siteId);

        Collection<Area> RetrieveActiveAreaList(Guid siteId);

        /// <summary>
        /// The given areas of the site with every area under them, each once.
        /// </summary>
        IEnumerable<Guid> PopulateChildren(Guid siteId, List<Guid> areaIds);

        /// <summary>
        /// The day's revenue of the area (of the whole site when the area is the site), actual or
        /// estimated.
        /// </summary>
        decimal RevenueForDay(Guid siteId, Guid areaId, DateTime date, bool actual);
    }
}
