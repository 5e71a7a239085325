using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Services.Imports.Employees;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Checks imported employees against the database's codes and areas and saves them as Employee rows of a group.
    /// </summary>
    public interface IEmployeeImportManager
    {
        /// <summary>Sets the ErrorMessage of each record whose salutation, state, default area or calendar is not found.</summary>
        void Validate(Guid groupId, IEnumerable<EmployeeImportRecord> records);

        /// <summary>Inserts the records without an error; a record the database refuses gets that error. Returns the number saved.</summary>
        int Save(Guid groupId, IEnumerable<EmployeeImportRecord> records);
    }
}
