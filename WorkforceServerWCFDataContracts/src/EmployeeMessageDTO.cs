using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Data Contract for Employee Message (WCF)
    /// </summary>
    [DataContract(Name= "EmployeeMessage", Namespace = "")]
    public class EmployeeMessageDTO
    {
        /// <summary>
        /// Unique Identifier of the EmployeeMessage
        /// </summary>
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Group identifier of the EmployeeMessage
        /// </summary>
        [DataMember(Name = "GroupId")]
        public Guid GroupId { get; set; }

        /// <summary>
        /// This message's date
        /// </summary>
        [DataMember(Name = "MessageDate")]
        public string MessageDate { get; set; }
        
        /// <summary>
        /// The message's type
        /// </summary>
        [DataMember(Name = "MessageType")]
        public EmployeeMessageType MessageType { get; set; }

        /// <summary>
        /// The message's importance
        /// </summary>
        [DataMember(Name = "Importance")]
        public EmployeeMessageImportance Importance { get; set; }

        /// <summary>
        /// The message's subject
        /// </summary>
        [DataMember(Name = "Subject")]
        public string Subject { get; set; }

        /// <summary>
        /// The message's body
        /// </summary>
        [DataMember(Name = "Body")]
        public string Body { get; set; }

        /// <summary>
        /// The message's sender
        /// </summary>
        [DataMember(Name= "Sender")]
        public SecUserDTO Sender { get; set; }

        /// <summary>
        /// The date of expiration
        /// </summary>
        [DataMember(Name = "MessageExpiry")]
        public string MessageExpiry { get; set; }

        /// <summary>
        /// The sent status of this message
        /// </summary>
        [DataMember(Name= "SentStatus")]
        public EmployeeMessageSentStatus SentStatus { get; set; }

        /// <summary>
        /// The date of when this message was retracted
        /// </summary>
        [DataMember(Name = "RetractedDate")]
        public string RetractedDate { get; set; }

        /// <summary>
        /// SecUser object of the retractor
        /// </summary>
        [DataMember(Name = "Retractor")]
        public SecUserDTO Retractor { get; set; }
        
        /// <summary>
        /// List of Employee Message Recipients
        /// </summary>
        [DataMember(Name = "Recipients")]
        public List<EmployeeMessageRecipientDTO> Recipients { get; set; }
    }
}
