using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// A site's hourly revenue forecast for a week: each day's is derived from the same day of earlier
    /// weeks (their actual or forecast revenue, by stream and hour, averaged where the method takes
    /// several weeks), adjusted by a percentage within the view's limits, and saved as the site's
    /// estimated revenue with the configs that derived it.
    /// </summary>
    public class RevenueForecastEditorPresenter
    {
        private readonly IRevenueForecastEditorView m_view;
        private readonly IRevenueForecastManager m_forecastManager;
        private readonly IHourlyRevenueManager m_revenueManager;
        private readonly IConfiguration m_configuration;
        private Guid m_siteId;
        private DateTime m_weekending;

        public RevenueForecastEditorPresenter(IRevenueForecastEditorView view, IRevenueForecastManager forecastManager,
            IHourlyRevenueManager revenueManager, IConfiguration configuration)
        {
            m_view = view;
            m_forecastManager = forecastManager;
            m_revenueManager = revenueManager;
            m_configuration = configuration;
        }

        public void Display(Guid siteId, DateTime weekending)
        {
            Load(siteId, weekending);
            m_view.AttachPresenter(this);
            try
            {
                m_view.SetConfigs("Revenue forecast for the week ending " + m_weekending.ToShortDateString(),
                    m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek), m_forecastManager.RetrieveHourlyConfigs(siteId));
                m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        /// <summary>The site and week that Save forecasts.</summary>
        public void Load(Guid siteId, DateTime weekending)
        {
            m_siteId = siteId;
            m_weekending = DateUtilities.Weekending(weekending, m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek));
        }

        /// <summary>
        /// Saves the view's configs and the forecast of each day of the week they derive; nothing is
        /// saved, and the view says why, when an adjustment is outside the limits.
        /// </summary>
        public bool Save()
        {
            IDictionary<DayOfWeek, RevenueForecastHourlyConfig> configs = m_view.ReadConfigs();
            foreach (KeyValuePair<DayOfWeek, RevenueForecastHourlyConfig> day in configs)
            {
                if (day.Value.IsRevenueAdjusted && (day.Value.AdjustmentAmount < m_view.MinimumAdjustmentPercentage || day.Value.AdjustmentAmount > m_view.MaximumAdjustmentPercentage))
                {
                    m_view.ShowMessage(string.Format("The adjustment of {0} must be at least {1} and at most {2} percent.",
                        day.Key, m_view.MinimumAdjustmentPercentage, m_view.MaximumAdjustmentPercentage));
                    return false;
                }
            }
            foreach (KeyValuePair<DayOfWeek, RevenueForecastHourlyConfig> day in configs)
            {
                m_forecastManager.SaveHourlyConfig(m_siteId, day.Key, day.Value);
                DateTime date = DateUtilities.DateInWeekending(m_weekending, day.Key);
                m_forecastManager.ReplaceForecast(m_siteId, date, Forecast(date, day.Value));
            }
            return true;
        }

        /// <summary>
        /// The day's forecast by stream and hour: the mean over the source days of their revenue,
        /// adjusted by the config's percentage.
        /// </summary>
        public List<HourlyRevenue> Forecast(DateTime date, RevenueForecastHourlyConfig config)
        {
            List<DateTime> sources = SourceDays(date, config);
            CostType costType = config.IsDerivedFromActuals ? CostType.Actual : CostType.Schedule;
            decimal factor = config.IsRevenueAdjusted ? 1 + config.AdjustmentAmount / 100 : 1;
            return sources.SelectMany(d => m_revenueManager.RetrieveRevenueForRange(m_siteId, Guid.Empty, d, d.AddDays(1), costType))
                .GroupBy(o => new { o.RevenueStreamId, o.RevenueDateTime.Hour })
                .Select(g => new HourlyRevenue
                {
                    SiteId = m_siteId,
                    RevenueStreamId = g.Key.RevenueStreamId,
                    RevenueDateTime = date.Date.AddHours(g.Key.Hour),
                    CostType = CostType.Schedule,
                    Amount = Math.Round(g.Sum(o => o.Amount) / sources.Count * factor, 2)
                }).ToList();
        }

        /// <summary>The same day of the earlier weeks that the method takes.</summary>
        private static List<DateTime> SourceDays(DateTime date, RevenueForecastHourlyConfig config)
        {
            switch (config.BasedOnMethod)
            {
                case RevenueForecastMethodType.ChosenWeek:
                    return new List<DateTime> { DateUtilities.DateInWeekending(config.BasedOnWeekendingDate, date.DayOfWeek) };
                case RevenueForecastMethodType.LastMonthSameWeek:
                    return new List<DateTime> { date.AddDays(-28) };
                case RevenueForecastMethodType.LastYearSameWeek:
                    return new List<DateTime> { date.AddDays(-364) };
                case RevenueForecastMethodType.LastMonthAverage:
                    return Enumerable.Range(1, 4).Select(w => date.AddDays(-7 * w)).ToList();
                case RevenueForecastMethodType.LastYearAverage:
                    return Enumerable.Range(1, 52).Select(w => date.AddDays(-7 * w)).ToList();
                case RevenueForecastMethodType.YearToDateAverage:
                    List<DateTime> days = Enumerable.Range(1, 53).Select(w => date.AddDays(-7 * w)).Where(d => d.Year == date.Year).ToList();
                    return days.Count > 0 ? days : new List<DateTime> { date.AddDays(-7) };
                default:
                    return new List<DateTime> { date.AddDays(-7) };
            }
        }
    }
}
