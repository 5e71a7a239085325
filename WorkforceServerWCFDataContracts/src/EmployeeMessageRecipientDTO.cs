using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Data Contract for Message Recipient
    /// </summary>
    [DataContract(Name ="EmployeeMessageRecipient", Namespace = "")]
    public class EmployeeMessageRecipientDTO
    {
        /// <summary>
        /// Group or User id
        /// </summary>
        [DataMember(Name ="Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Group or User description
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Read status of this recipient
        /// </summary>
        [DataMember(Name = "Status")]
        public EmployeeMessageReadStatus Status { get; set; }

        /// <summary>
        /// Date of last action (either read or ignore by this recipient.
        /// </summary>
        [DataMember(Name = "LastActionDate")]
        public string LastActionDate { get; set; }

        /// <summary>
        /// Number of times this recipient ignored the message.
        /// </summary>
        [DataMember(Name = "IgnoredCount")]
        public int IgnoredCount { get; set; }
    }
}
