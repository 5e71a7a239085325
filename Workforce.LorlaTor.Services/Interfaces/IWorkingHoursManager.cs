using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The working-hours categories (table WorkingHoursCategories), the employees' standard weeks
    /// (table EmployeeStandardWeek) and the category of their calendar days
    /// (CalendarEmployee.WorkingHoursCategoryId).
    /// </summary>
    public interface IWorkingHoursManager
    {
        IEnumerable<WorkingHoursCategory> RetrieveCategories();

        /// <summary>
        /// The days of the week of the standard-week cycle that hold a category.
        /// </summary>
        IEnumerable<EmployeeStandardWeek> RetrieveEmployeeStandardWeek(Guid employeeId, int weekNumber);

        /// <summary>
        /// Writes the day's category; a day without one is taken out of the standard week.
        /// </summary>
        void UpdateEmployeeStandardDay(EmployeeStandardWeek day);

        /// <summary>
        /// The category of each of the employee's calendar days from one date to the other that has one.
        /// </summary>
        IDictionary<DateTime, Guid> RetrieveCalendarCategories(Guid employeeId, DateTime from, DateTime to);

        /// <summary>
        /// Sets the category of the employee's calendar day, adding the day when the calendar has none.
        /// </summary>
        void UpdateCalendarCategory(Guid employeeId, DateTime date, Guid categoryId, DateTime processedInWeekending);
    }
}
