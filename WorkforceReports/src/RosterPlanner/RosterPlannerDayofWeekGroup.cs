/*
 * Holds the planner details for one weekday, in the order they were added. AddDetail turns a
 * RosterDetail into a RosterPlannerDetail, taking scheduled or actual times according to the cost
 * type. IsConflictingDetail checks for overlapping clock times among details that share an Id.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerDayofWeekGroup
    {
        private System.Collections.ObjectModel.Collection<RosterPlannerDetail> details = new System.Collections.ObjectModel.Collection<RosterPlannerDetail>();
        public RosterPlannerDayofWeekGroup(DayOfWeek dayOfWeek)
        {
            DayOfWeek = dayOfWeek;
        }

        public DayOfWeek DayOfWeek { get; set; }
        /// <summary>
        /// Returns true when another detail with the same Id, compared by reference, has a Worked
        /// clock that intersects this one. The detail being checked does not need to be in the
        /// collection.
        /// </summary>
        public bool IsConflictingDetail(RosterPlannerDetail detail)
        {
            foreach (RosterPlannerDetail other in Details.Where(o => o.Id == detail.Id))
            {
                if (other != detail )
                { 
                    if (detail.Worked.Clock.Intersects(other.Worked.Clock))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public RosterPlannerDetail AddDetail(RosterDetail rosterDetail, CostType costType)
        {
            RosterPlannerDetail detail = new RosterPlannerDetail();
            detail.RosterDetailDate = rosterDetail.RosterDetailDate;

            Guid empTypeId = Guid.Empty;
            if (costType == CostType.Scheduled)
            {
                // Worked takes the scheduled or actual times according to the cost type, while
                // Scheduled always holds the scheduled times, so both stay available side by side.
                detail.Worked = rosterDetail.Scheduled.Clone();
                empTypeId = rosterDetail.ScheduledEmployeeTypeId;
            }
            else
            {
                detail.Worked = rosterDetail.Actual.Clone();
                empTypeId = rosterDetail.ActualEmployeeTypeId;
            }

            detail.Scheduled = rosterDetail.Scheduled.Clone();

            // The Id is the employee's id, so IsConflictingDetail compares entries for the same
            // employee.
            detail.Id = rosterDetail.Employee.Id;

            // Formats the name as first name, a space, then last name. The generator may later
            // replace it with an employee type description.
            detail.Description = rosterDetail.Employee.FirstName + " " + rosterDetail.Employee.LastName ;

            details.Add(detail);
            return detail;
        }

        public IEnumerable<RosterPlannerDetail> Details
        {
            get { return details; }
        }
    }
}
