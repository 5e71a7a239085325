using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employee types (table EmployeeType).
    /// </summary>
    public interface IEmployeeTypeManager
    {
        Collection<EmployeeType> RetrieveList();

        /// <summary>
        /// The employee's classification defaults for duties or for areas.
        /// </summary>
        IEnumerable<EmployeeClassificationDefault> RetrieveClassificationDefaults(Guid employeeId, EmployeeClassificationDefaultReferenceType referenceType);

        /// <summary>
        /// The employee's duty defaults with the descriptions of the duty (Code), employee type and
        /// classification, by duty.
        /// </summary>
        IEnumerable<EmployeeClassificationDefault> RetrieveDutyDefaults(Guid employeeId);
    }
}
