using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// A message to employees written or edited: its subject, body and expiry, and its recipients
    /// ticked among the employees.
    /// </summary>
    public interface IEmployeeMessageEditView
    {
        /// <summary>
        /// Edits the message and the set of recipients in place; true when the user sends it or
        /// saves it as a draft (IsSending tells which), false when cancelled.
        /// </summary>
        bool Display(EmployeeMessage message, IEnumerable<Employee> employees, ICollection<Guid> recipients);

        bool IsSending { get; }
    }
}
