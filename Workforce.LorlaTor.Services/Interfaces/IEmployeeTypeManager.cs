using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Employee types and the classifications employees are paid at.
    /// </summary>
    public interface IEmployeeTypeManager
    {
        /// <summary>
        /// The employee's classification defaults for duties or for areas.
        /// </summary>
        IEnumerable<EmployeeClassificationDefault> RetrieveClassificationDefaults(Guid employeeId, EmployeeClassificationDefaultReferenceType referenceType);
    }
}
