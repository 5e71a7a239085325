using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The leave entitlements (table LeaveEntitlement), the employees' entitlements
    /// (EmployeeLeaveEntitlement) and the writing of their leave balances (EmployeeLeaveBalance).
    /// </summary>
    public interface ILeaveEntitlementManager
    {
        /// <summary>
        /// The employee's entitlements with their rule and day type, by start date.
        /// </summary>
        IEnumerable<EmployeeLeaveEntitlement> RetrieveLeaveEntitlements(Employee employee);

        /// <summary>
        /// Every leave entitlement with its day type.
        /// </summary>
        Collection<LeaveEntitlement> RetrieveList();

        /// <summary>
        /// Makes the employee's entitlements those given.
        /// </summary>
        void SaveLeaveEntitlements(Guid employeeId, IEnumerable<EmployeeLeaveEntitlement> entitlements);

        /// <summary>
        /// Adds or writes the balance; a changed balance gets an EmployeeLeaveBalanceAuditLog
        /// entry (a manual adjustment by the user).
        /// </summary>
        void SaveLeaveBalance(EmployeeLeaveBalance balance, Guid userId, string reason);
    }
}
