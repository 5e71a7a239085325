using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Where each group's pay weeks stand (table WeeklyStatus).
    /// </summary>
    public interface IWeeklyStatusManager
    {
        /// <summary>
        /// The group's status of the week, or null when none is recorded.
        /// </summary>
        WeeklyStatus Retrieve(DateTime weekending, Guid groupId);

        /// <summary>
        /// The group's last week ending that is finalised or further on (its first day when none
        /// is).
        /// </summary>
        DateTime RetrieveLastFinalised(Guid groupId);
    }
}
