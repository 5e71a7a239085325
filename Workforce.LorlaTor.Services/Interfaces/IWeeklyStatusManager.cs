using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The payroll state of the groups' weeks (table WeeklyStatus).
    /// </summary>
    public interface IWeeklyStatusManager
    {
        /// <summary>
        /// The group's state for the week ending on the date, or null when it has none.
        /// </summary>
        WeeklyStatus Retrieve(DateTime weekending, Guid groupId);
    }
}
