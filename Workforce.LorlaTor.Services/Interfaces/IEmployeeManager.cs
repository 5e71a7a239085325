using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employees (table Employee).
    /// </summary>
    public interface IEmployeeManager
    {
        /// <summary>
        /// The group's employees that the user may see, by last and first name: all of them, or
        /// only the active ones unless includeInactive.
        /// </summary>
        List<Employee> RetrieveSummaryList(Guid groupId, Guid userId, bool includeInactive);

        /// <summary>
        /// The employee, or null when there is none.
        /// </summary>
        Employee Retrieve(Guid id);

        /// <summary>
        /// The employee type and classification the employee is paid at by default.
        /// </summary>
        EmployeeTypeClassification RetrieveDefaultClassification(Guid employeeId);

        /// <summary>
        /// The employee's leave balances (table EmployeeLeaveBalance) with their day type, each
        /// with its planned hours (as RetrieveLeavePlannedHours).
        /// </summary>
        IEnumerable<EmployeeLeaveBalance> RetrieveLeaveBalances(Guid employeeId);

        /// <summary>
        /// The hours of the employee's approved leave of the day type from today on.
        /// </summary>
        decimal RetrieveLeavePlannedHours(Employee employee, DayType dayType);
    }
}
