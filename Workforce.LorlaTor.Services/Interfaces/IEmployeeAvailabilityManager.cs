using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The employee's unavailable times of each day of the week.
        /// </summary>
        EmployeeAvailability Retrieve(Guid employeeId);

        /// <summary>
        /// The group's active employees who can work the area (or an area under it): their default area
        /// or one of their areas (EmployeeAreas) is it; each with its first employee type and classification.
        /// </summary>
        List<Employee> RetrieveCandidates(Guid groupId, Guid areaId);

        /// <summary>
        /// The group's employees whose calendar holds leave on the date (a day type not available
        /// for work, neither cancelled, pending nor denied).
        /// </summary>
        List<Guid> RetrieveEmployeesOnLeave(Guid groupId, DateTime date);
    }
}
