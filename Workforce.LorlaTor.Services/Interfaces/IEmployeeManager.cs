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
        /// The employee with the id, or null.
        /// </summary>
        Employee Retrieve(Guid id);

        /// <summary>
        /// The group's employees that the user may see, by last and first name: all of them, or
        /// only the active ones unless includeInactive.
        /// </summary>
        List<Employee> RetrieveSummaryList(Guid groupId, Guid userId, bool includeInactive);
    }
}
