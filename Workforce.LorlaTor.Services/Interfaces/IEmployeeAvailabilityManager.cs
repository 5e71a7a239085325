using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employees' unavailable times (table EmployeeAvailability).
    /// </summary>
    public interface IEmployeeAvailabilityManager
    {
        /// <summary>
        /// Replaces the employee's unavailable times with those of the week given.
        /// </summary>
        void Create(Guid employeeId, EmployeeAvailability employeeAvailability);
    }
}
