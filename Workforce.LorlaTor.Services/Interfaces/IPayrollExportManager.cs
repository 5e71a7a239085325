using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollInterfaces;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The weeks that a payroll export may send and their costed pay lines.
    /// </summary>
    public interface IPayrollExportManager
    {
        /// <summary>
        /// The group's processed weeks not yet sent to payroll, latest first; with includeSent
        /// also those sent.
        /// </summary>
        IEnumerable<WeeklyStatus> RetrieveWeeklyStatuses(Guid groupId, bool includeSent);

        /// <summary>
        /// The pay lines of the week's shifts of the group's employees on the pay cycle: a shift's
        /// actual lines where it has them, else its scheduled ones.
        /// </summary>
        IList<PayrollLine> RetrievePayroll(Guid groupId, DateTime weekending, PayrollCycle cycle);

        /// <summary>
        /// The paid leave (CalendarEmployee of a paid leave DayType, not cancelled, approved where
        /// requested) in the week of the group's employees on the pay cycle: a line a day, its hours
        /// in Units, the leave type in Description and its number (DayType.ID) in ItemCode.
        /// </summary>
        IList<PayrollLine> RetrieveLeave(Guid groupId, DateTime weekending, PayrollCycle cycle);

        /// <summary>The group's employees; those terminated (TerminationDate set) only with includeTerminated.</summary>
        IList<PayrollEmployee> RetrieveEmployees(Guid groupId, bool includeTerminated);

        /// <summary>Marks the week sent to payroll (PayrollComplete).</summary>
        void MarkSent(Guid groupId, DateTime weekending);
    }
}
