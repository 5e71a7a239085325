using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A recipient of an employee message (table EmployeeMessageRecipients) and how far it has read it.
    /// </summary>
    public class EmployeeMessageRecipient
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public EmployeeMessageReadStatus Status { get; set; }
        public DateTime LastActionDate { get; set; }
        public int IgnoredCount { get; set; }
        public int RecipientType { get; set; }
    }
}
