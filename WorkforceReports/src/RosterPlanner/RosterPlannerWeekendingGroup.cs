/*
 * Holds one weekending date and the area groups beneath it, keyed by area id; callers get or
 * create each area's group through AddArea and read them all through Areas.
 */
using System;
using System.Collections.Generic;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerWeekendingGroup
    {
        private DateTime m_weekending;
        private Dictionary<Guid, RosterPlannerAreaGroup> m_areas = new Dictionary<Guid,RosterPlannerAreaGroup>();

        public RosterPlannerWeekendingGroup(DateTime weekending)
        {
            this.Weekending = weekending;
        }

        public DateTime Weekending
        {
            get { return this.m_weekending; }
            set { this.m_weekending = value; }
        }

        /// <summary>
        /// Get-or-create: a repeated id returns the group made on the first call instead of
        /// replacing it.
        /// </summary>
        public RosterPlannerAreaGroup AddArea(Guid areaId)
        {
            if (!this.m_areas.ContainsKey(areaId))
            {
                RosterPlannerAreaGroup areaGroup = new RosterPlannerAreaGroup(areaId);
                this.m_areas.Add(areaId, areaGroup);
            }

            return this.m_areas[areaId];
        }

        public IEnumerable<RosterPlannerAreaGroup> Areas
        {
            get
            {
                // Returns the dictionary's live value view, not a copy.
                return this.m_areas.Values;
            }
        }
    }
}
