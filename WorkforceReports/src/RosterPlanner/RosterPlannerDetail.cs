/*
 * A flat record for one employee's entry in a day group. The constructor gives it an empty Worked
 * and Description, while Scheduled stays null until AddDetail sets it.
 */
using System;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.RosterPlanner
{
    public class RosterPlannerDetail
    {
        public RosterPlannerDetail()
        {
            Worked = new RosterDateTime();
            Description = string.Empty;
        }

        public DateTime RosterDetailDate { get; set; }
        public RosterDateTime Worked { get; set; }
        public RosterDateTime Scheduled { get; set; }
        public string Description { get; set; }
        public System.Guid Id { get; set; }
    }
}
