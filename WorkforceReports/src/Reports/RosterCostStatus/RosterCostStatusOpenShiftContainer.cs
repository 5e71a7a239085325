/*
 * Keeps a running open-shift total for each day of the week. AddOpenShift creates a day's entry on
 * first use and adds to its Actual. Total(day) returns that stored entry, or null for a day never
 * added, and Total() sums Actual across all days into a new object.
 */
using System.Collections.Generic;

namespace Workforce.Reports.Reports.RosterCostStatus
{
    public class RosterCostStatusOpenShiftContainer
    {
        Dictionary<System.DayOfWeek, RosterCostStatusRevenueTotal> m_openshift = new Dictionary<System.DayOfWeek, RosterCostStatusRevenueTotal>();

        public void AddOpenShift(int actual, System.DayOfWeek dayofWeek)
        {
            RosterCostStatusRevenueTotal openshift;

            if (m_openshift.ContainsKey(dayofWeek))
            {
                openshift = m_openshift[dayofWeek];
            }
            else
            {
                openshift = new RosterCostStatusRevenueTotal();
                m_openshift.Add(dayofWeek, openshift);
            }

            openshift.DayOfWeek = dayofWeek;
            // Repeated calls for the same day accumulate, so adding 3 and then 5 for Monday leaves
            // Monday's Actual at 8.
            openshift.Actual += actual;
        }


        public RosterCostStatusRevenueTotal Total(System.DayOfWeek dayOfWeek)
        {
            if (m_openshift.ContainsKey(dayOfWeek))
                return m_openshift[dayOfWeek];
            else
                return null;
        }

        public RosterCostStatusRevenueTotal Total()
        {
            var total = new RosterCostStatusRevenueTotal();

            foreach (var item in m_openshift.Values)
            {
                total.Actual += item.Actual;
            }

            return total;
        }
    }
}
