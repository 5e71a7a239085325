using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Employees (table Employee).
    /// </summary>
    public interface IEmployeeManager
    {
        /// <summary>
        /// The employee, or null when there is none.
        /// </summary>
        Employee Retrieve(Guid id);

        /// <summary>
        /// The employee type and classification the employee is paid at by default.
        /// </summary>
        EmployeeTypeClassification RetrieveDefaultClassification(Guid employeeId);
    }
}
