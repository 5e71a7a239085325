using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// Asks for the leave to put on an employee's days: its type and, for part of a day, the times.
    /// </summary>
    public interface ILeaveWizardView
    {
        /// <summary>
        /// Shows the employee, the dates and the leave; false when cancelled.
        /// </summary>
        bool Display(Employee employee, IEnumerable<DateTime> dates, IEnumerable<DayType> dayTypes, Leave leave);

        DayType DayType { get; }
        bool IsFullDay { get; }

        /// <summary>
        /// Times as hhmm.
        /// </summary>
        int StartTime { get; }
        int EndTime { get; }
    }
}
