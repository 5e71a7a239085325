/*
 * A data holder for one employee message whose recipients live in a private list. AddRecipient
 * appends to that list and Recipients exposes it as IEnumerable.
 */
using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A message sent to employees (table EmployeeMessages). Recipients are added one at a time
    /// through AddRecipient.
    /// </summary>
    public class EmployeeMessage
    {
        private readonly List<EmployeeMessageRecipient> recipients = new List<EmployeeMessageRecipient>();

        public Guid Id { get; set; }
        public Guid GroupId { get; set; }
        public DateTime MessageDate { get; set; }
        public EmployeeMessageType MessageType { get; set; }
        public EmployeeMessageImportance Importance { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public SecurityUser Sender { get; set; }
        public DateTime MessageExpiry { get; set; }
        public EmployeeMessageSentStatus SentStatus { get; set; }
        public DateTime RetractedDate { get; set; }
        public SecurityUser Retractor { get; set; }

        public IEnumerable<EmployeeMessageRecipient> Recipients
        {
            // Returns the live list, so recipients added later appear in any enumeration started
            // afterwards. Adding while an enumeration is running throws.
            get { return recipients; }
        }

        public void AddRecipient(EmployeeMessageRecipient recipient)
        {
            // There is no duplicate or null check, so the same recipient added twice appears
            // twice.
            recipients.Add(recipient);
        }
    }
}
