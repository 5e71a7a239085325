/*
 * Keeps one running total per weekday keyed by DayOfWeek. AddRevenue creates a day's entry on
 * first use and adds into it afterwards, so repeated calls for the same day accumulate. Total(day)
 * returns that entry or null, and Total() builds a fresh weekly sum.
 */
using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.Reports.RosterCostStatus
{
    public class RosterCostStatusRevenueContainer
    {
        private Dictionary<DayOfWeek, RosterCostStatusRevenueTotal> m_revenue = new Dictionary<DayOfWeek, RosterCostStatusRevenueTotal>();

        public void AddRevenue(decimal estimated, decimal actual, DayOfWeek dayofWeek)
        {
            RosterCostStatusRevenueTotal revenue;
            if (m_revenue.ContainsKey(dayofWeek))
            {
                revenue = m_revenue[dayofWeek];
            }
            else
            {
                revenue = new RosterCostStatusRevenueTotal();
                m_revenue.Add(dayofWeek, revenue);
            }
            revenue.DayOfWeek = dayofWeek;
            revenue.Actual += actual;
            revenue.Estimate += estimated;
            // Turns true on the first nonzero actual and stays true even if later amounts bring
            // the sum back to 0.
            if (revenue.IsActualRecorded == false) revenue.IsActualRecorded = actual != 0;
        }

        /// <summary>
        /// Exposes the dictionary's values directly, with no guaranteed day order.
        /// </summary>
        public System.Collections.Generic.IEnumerable<RosterCostStatusRevenueTotal> Revenue
        {
            get { return m_revenue.Values; }
        }

        public RosterCostStatusRevenueTotal Total(DayOfWeek dayOfWeek)
        {
            if (m_revenue.ContainsKey(dayOfWeek)) return m_revenue[dayOfWeek];
            return null;
        }

        /// <summary>
        /// Actual uses a day's Estimate where its Actual is 0, e.g. Monday actual 0 estimate 100
        /// and Tuesday actual 200 estimate 150 give Actual 300 and Estimate 250.
        /// </summary>
        public RosterCostStatusRevenueTotal Total()
        {
            RosterCostStatusRevenueTotal revenue = new RosterCostStatusRevenueTotal();
            foreach (RosterCostStatusRevenueTotal total in m_revenue.Values)
            {
                if (total.Actual != 0)
                {
                    revenue.Actual += total.Actual;
                }
                else
                {
                    revenue.Actual += total.Estimate;
                }
                revenue.Estimate += total.Estimate;
            }
            revenue.IsActualRecorded = revenue.Actual != 0;
            return revenue;
        }
    }

    public class RosterCostStatusRevenueTotal
    {
        public DayOfWeek DayOfWeek { get; set; }
        public decimal Actual { get; set; }
        public decimal Estimate { get; set; }
        public bool IsActualRecorded { get; set; }
    }
}
