using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How a site's hourly revenue forecast for one day of the week is derived (table
    /// RevenueForecastHourlyConfig, linked to the site and day by RevenueForecastSiteLink): from which
    /// earlier weeks, their actual or forecast revenue, adjusted by a percentage or not.
    /// </summary>
    public class RevenueForecastHourlyConfig
    {
        public Guid Id { get; set; }
        public RevenueForecastMethodType BasedOnMethod { get; set; }
        /// <summary>The week ending of ChosenWeek; DateTime.MinValue otherwise.</summary>
        public DateTime BasedOnWeekendingDate { get; set; }
        public bool IsDerivedFromActuals { get; set; }
        public bool IsRevenueAdjusted { get; set; }
        /// <summary>The adjustment, a percentage of the derived revenue.</summary>
        public decimal AdjustmentAmount { get; set; }
    }
}
