using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The pay lines of the shifts (table PayrollActivity), as scheduled or as worked.
    /// </summary>
    public interface IPayrollActivityManager
    {
        IEnumerable<PayrollActivity> Retrieve(Guid rosterDetailId, bool isActual);

        /// <summary>
        /// Replaces the shift's scheduled or actual pay lines with the given ones.
        /// </summary>
        void Replace(Guid rosterDetailId, bool isActual, IEnumerable<PayrollActivity> activities);
    }
}
