using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// An employee's leave balances and entitlements, that EmployeeEntitlementPresenter fills.
    /// </summary>
    public interface IEmployeeEntitlementView
    {
        bool IsEditEnabled { get; set; }
        void AttachPresenter(EmployeeEntitlementPresenter presenter);
        void DetachPresenter();
        void Display(IEnumerable<Employee> employees, IEnumerable<DayType> dayTypes, IEnumerable<LeaveEntitlement> entitlements);
    }
}
