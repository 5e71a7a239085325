using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// A site's revenue forecast: how each day's is derived (RevenueForecastHourlyConfig, linked to the
    /// site and day by RevenueForecastSiteLink) and the forecast itself, the estimated (not actual) rows
    /// of HourlyRevenue and Revenue that the roster screens read.
    /// </summary>
    public interface IRevenueForecastManager
    {
        /// <summary>The site's configs by day of the week; a day never saved is missing.</summary>
        Dictionary<DayOfWeek, RevenueForecastHourlyConfig> RetrieveHourlyConfigs(Guid siteId);

        /// <summary>Saves the day's config (a new Id when it has none).</summary>
        void SaveHourlyConfig(Guid siteId, DayOfWeek day, RevenueForecastHourlyConfig config);

        /// <summary>
        /// Replaces the site's estimated hourly revenue of the date by the rows given, and its estimated
        /// daily revenue by their sum per stream.
        /// </summary>
        void ReplaceForecast(Guid siteId, DateTime date, IEnumerable<HourlyRevenue> forecast);
    }
}
