/*
 * Forms the root of the planner tree. AddRosterDetail sends each roster detail down through week
 * ending, area and day of week, creating each level on demand, and returns the new
 * RosterPlannerDetail. GroupByArea and CostType affect every later add, so set them before adding
 * details.
 */
using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerContainer
    {
        private Dictionary<DateTime, RosterPlannerWeekendingGroup> weekendingGroups = new Dictionary<DateTime, RosterPlannerWeekendingGroup>();

        public RosterPlannerContainer()
        {
            SiteTarget = new SiteTarget();
        }

        public Guid Groupid { get; set; }
        public DateTime Weekending { get; set; }
        public bool GroupByArea { get; set; }
        public CostType CostType { get; set; }
        public SiteTarget SiteTarget { get; set; }
        public int TemplateWeekNumber { get; set; }

        /// <summary>
        /// Works as get-or-create, keyed on the exact DateTime, including its time part.
        /// </summary>
        private RosterPlannerWeekendingGroup AddWeekending(DateTime weekending)
        {
            if (!weekendingGroups.ContainsKey(weekending))
            {
                RosterPlannerWeekendingGroup group = new RosterPlannerWeekendingGroup(weekending);
                weekendingGroups.Add(weekending, group);
            }

            return weekendingGroups[weekending];
        }

        public RosterPlannerDetail AddRosterDetail(Guid areaId, DateTime weekending, RosterDetail rosterDetail)
        {
            // When grouping is off, every detail goes into one area keyed Guid.Empty, whatever its
            // real area.
            Guid groupAreaId = areaId;
            if (!GroupByArea)
            {
                groupAreaId = Guid.Empty;
            }

            return AddWeekending(weekending).AddArea(groupAreaId).AddDayOfWeek(rosterDetail.RosterDetailDate.DayOfWeek).AddDetail(rosterDetail, this.CostType);
        }
        
        public IEnumerable<RosterPlannerWeekendingGroup> WeekendingList
        {
            // Returns the dictionary's values, whose enumeration order is not guaranteed to match
            // insertion or date order.
            get { return weekendingGroups.Values; }
        }
    }
}
