/*
 * Holds one area's details, split by weekday. AddDayOfWeek works as get-or-create, so repeated
 * calls for the same day return the same group. DaysOfWeek returns the groups sorted by enum
 * value, starting from Sunday.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerAreaGroup
    {
        private Dictionary<DayOfWeek, RosterPlannerDayofWeekGroup> daysOfWeek = new Dictionary<DayOfWeek, RosterPlannerDayofWeekGroup>();

        public RosterPlannerAreaGroup(Guid areaId)
        {
            AreaId = areaId;
        }

        public Guid AreaId { get; set; }

        public RosterPlannerDayofWeekGroup AddDayOfWeek(DayOfWeek dayOfWeek)
        {
            if (!daysOfWeek.ContainsKey(dayOfWeek))
            {
                daysOfWeek.Add(dayOfWeek, new RosterPlannerDayofWeekGroup(dayOfWeek));
            }

            return daysOfWeek[dayOfWeek];
        }

        public IEnumerable<RosterPlannerDayofWeekGroup> DaysOfWeek
        {
            // The sort runs each time the property is enumerated, so newly added days appear in
            // order.
            get { return daysOfWeek.Values.OrderBy(o => o.DayOfWeek); }
        }
    }
}
