/*
 * Builds a week of daily financial figures for an area and shows them as rows, each row having
 * seven day values followed by the week's value. Display first normalises the weekending to the
 * configured start day and finds the roster cycle end, which the wage queries need. It then
 * fetches each day's revenue and wages separately, derives the percentages, and adds the rows to
 * the view, recording each row in Figures under its caption. All data is loaded before the view
 * has the presenter attached.
 */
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
    /// The week's revenue (estimate and actual), wage cost (scheduled and actual) and wage cost
    /// percentage by day for an area, against the area's wage cost target.
    /// </summary>
    public class WeeklyFinancialPresenter
    {
        private readonly IWeeklyFinancialView m_view;
        private readonly IConfiguration m_configuration;
        private readonly IHourlyRevenueManager m_revenueManager;
        private readonly IAreaHourlyWagesManager m_wagesManager;
        private readonly ISiteTargetReader m_targetReader;

        public WeeklyFinancialPresenter(IWeeklyFinancialView view, IConfiguration configuration, IHourlyRevenueManager revenueManager,
            IAreaHourlyWagesManager wagesManager, ISiteTargetReader targetReader)
        {
            m_view = view;
            m_configuration = configuration;
            m_revenueManager = revenueManager;
            m_wagesManager = wagesManager;
            m_targetReader = targetReader;
        }

        /// <summary>Values of the last Display, by caption: a day a value, then the week's.</summary>
        public Dictionary<string, decimal[]> Figures { get; private set; }

        public void Display(Area area, DateTime weekending)
        {
            DayOfWeek start = m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            // Any date in the week becomes that week's last day, as set by the start day.
            weekending = DateUtilities.Weekending(weekending, start);
            DateTime cycleEnd = DateUtilities.RosterCycleEndDate(weekending, m_configuration.GetValue<DateTime>(SiteSettingConfigSwitches.RosterCycleStartDate),
                (RosterCycle)m_configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0));
            // The seven days end on the weekending; for example, a weekending of Sunday the 14th
            // gives Monday the 8th through Sunday the 14th.
            DateTime[] days = Enumerable.Range(0, 7).Select(o => weekending.AddDays(o - 6)).ToArray();
            // A site's wages are those of all its areas.
            Guid[] areaIds = area.Id == area.SiteId ? new Guid[0] : new[] { area.Id };

            // Figures is replaced on each Display, so it never mixes two weeks.
            Figures = new Dictionary<string, decimal[]>();
            // Every day is a separate query over [d, d + 1), so the four rows make 28 calls in
            // all.
            decimal[] estimate = Week(days, d => m_revenueManager.RetrieveRevenueForRange(area.SiteId, area.Id, d, d.AddDays(1), CostType.Schedule).Sum(o => o.Amount));
            decimal[] actual = Week(days, d => m_revenueManager.RetrieveRevenueForRange(area.SiteId, area.Id, d, d.AddDays(1), CostType.Actual).Sum(o => o.Amount));
            // false asks for scheduled wages and true, in the next row, for actual wages.
            decimal[] wages = Week(days, d => m_wagesManager.RetrieveAreaListForRange(area.SiteId, areaIds, d, d.AddDays(1), false, area.GroupId, cycleEnd).Sum(o => o.TotalWages));
            decimal[] actualWages = Week(days, d => m_wagesManager.RetrieveAreaListForRange(area.SiteId, areaIds, d, d.AddDays(1), true, area.GroupId, cycleEnd).Sum(o => o.TotalWages));
            SiteTarget target = m_targetReader.RetrieveBestSiteTarget(area);

            m_view.AttachPresenter(this);
            try
            {
                m_view.Clear(area.Description + " for week ending " + weekending.ToShortDateString(), days);
                Add("Revenue Estimate", estimate, "c");
                Add("Revenue Actual", actual, "c");
                Add("Wage Cost", wages, "c");
                Add("Wage Cost Actual", actualWages, "c");
                Add("Wage Cost %", Percentage(wages, estimate), "0.00");
                Add("Wage Cost % Actual", Percentage(actualWages, actual), "0.00");
                // There are 8 entries so that the target also fills the week column after the
                // seven days.
                Add("Target Wage Cost %", Enumerable.Repeat(target.TargetWageCostPercentage, 8).ToArray(), "0.00");
                m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        private void Add(string caption, decimal[] values, string format)
        {
            Figures[caption] = values;
            m_view.AddRow(caption, values, format);
        }

        /// <summary>The value of each day and, last, the week's total.</summary>
        private static decimal[] Week(DateTime[] days, Func<DateTime, decimal> day)
        {
            List<decimal> values = days.Select(day).ToList();
            // The total is appended after the days, so index 7 of every array is the week.
            values.Add(values.Sum());
            return values.ToArray();
        }

        /// <summary>Wages as a percentage of revenue; 0 where there is no revenue.</summary>
        private static decimal[] Percentage(decimal[] wages, decimal[] revenue)
        {
            // This runs per index, so the week column is total wages over total revenue, not an
            // average of the daily percentages. For example, 300 of wages over 1,200 of revenue
            // gives 25.00.
            return wages.Select((w, i) => revenue[i] == 0 ? 0 : Math.Round(w * 100 / revenue[i], 2)).ToArray();
        }
    }
}
