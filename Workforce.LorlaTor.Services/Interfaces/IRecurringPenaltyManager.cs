using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The employees' recurring allowances and deductions (table EmployeePenalty) and the penalties they can be.
    /// </summary>
    public interface IRecurringPenaltyManager
    {
        /// <summary>Those of the group's employees, or of one employee (not Guid.Empty).</summary>
        IEnumerable<RecurringPenalty> RetrieveList(Guid groupId, Guid employeeId);

        /// <summary>The active penalties.</summary>
        IEnumerable<Penalty> RetrievePenalties();

        void Insert(RecurringPenalty penalty);

        void Update(RecurringPenalty penalty);

        void Delete(Guid id);
    }
}
