/*
 * Contract for the employee calendar screen, with no UI types in it, so a presenter can attach,
 * fill it with an employee and the day types, and detach.
 */
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// An employee's calendar days, that EmployeeCalendarPresenter fills.
    /// </summary>
    public interface IEmployeeCalendarView
    {
        bool IsEditEnabled { get; set; }
        void AttachPresenter(EmployeeCalendarPresenter presenter);
        void DetachPresenter();
        void Display(Employee employee, IEnumerable<DayType> dayTypes);
    }
}
