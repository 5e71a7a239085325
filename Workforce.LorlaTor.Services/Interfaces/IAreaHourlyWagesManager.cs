using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The hourly wages of the areas (table AreaHourlyWages) of a group's roster weeks.
    /// </summary>
    public interface IAreaHourlyWagesManager
    {
        /// <summary>
        /// The wages of the areas (of all the site's areas when none is given) in the hours from one
        /// time to another, scheduled or actual, of the group's roster week.
        /// </summary>
        IEnumerable<AreaHourlyWages> RetrieveAreaListForRange(Guid siteId, IEnumerable<Guid> areaIds, DateTime from, DateTime to, bool actuals, Guid groupId, DateTime weekending);

        /// <summary>
        /// As the list form, for one area.
        /// </summary>
        IEnumerable<AreaHourlyWages> RetrieveAreaListForRange(Guid areaId, DateTime from, DateTime to, bool actuals, Guid groupId, DateTime weekending);

        /// <summary>
        /// The group's wages for the roster week, scheduled or actual.
        /// </summary>
        decimal WeeklyWageAmount(CostType costType, Guid groupId, DateTime weekending);

        /// <summary>
        /// As the group's, for one area.
        /// </summary>
        decimal WeeklyWageAmount(CostType costType, Guid groupId, DateTime weekending, Guid areaId);
    }
}
