using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The messages sent to employees (table EmployeeMessages) and their recipients (table
    /// EmployeeMessageRecipients).
    /// </summary>
    public interface IEmployeeMessageManager
    {
        /// <summary>
        /// The group's messages, drafts included, newest first, each with its sender.
        /// </summary>
        IEnumerable<EmployeeMessage> RetrieveList(Guid groupId);

        /// <summary>
        /// The message's recipients (the employees, by name) with how far each has read it.
        /// </summary>
        IEnumerable<EmployeeMessageRecipient> RetrieveRecipients(Guid messageId);

        /// <summary>
        /// Writes the message (a new one when its Id is not stored yet) and replaces its recipients
        /// with the message's own.
        /// </summary>
        void Save(EmployeeMessage message);

        /// <summary>
        /// Stores the message's SentStatus, RetractedDate and Retractor.
        /// </summary>
        void Retract(EmployeeMessage message);

        void Delete(Guid messageId);
    }
}
