using System;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The recorded changes to shifts' clock times (table AuditTAAdjustments).
    /// </summary>
    public interface ITimeAttendanceAuditManager
    {
        /// <summary>
        /// The changes recorded from one day to another (both included), of one employee or, for
        /// Guid.Empty, of all, oldest first.
        /// </summary>
        Collection<TimeAttendanceAuditLog> RetrieveList(DateTime from, DateTime to, Guid employeeId);
    }
}
