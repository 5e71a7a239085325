/*
 * Describes an auction for one roster detail, with text, an expiry in minutes and a list of
 * recipient employee ids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "Auction", Namespace = "")]
    public class AuctionDTO
    {
        /// <summary>
        /// Only Text is given a default, so SendToEmployees stays null until assigned.
        /// </summary>
        public AuctionDTO()
        {
            this.Text = string.Empty;
        }

        [DataMember(Name = "RosterDetailId", Order = 1)]
        public Guid RosterDetailId { get; set; }

        [DataMember(Name = "Text", Order = 2)]
        public string Text { get; set; }

        [DataMember(Name = "ExpiryMinutes", Order = 3)]
        public int ExpiryMinutes { get; set; }

        [DataMember(Name = "SendToEmployees", Order = 4)]
        public SendToEmployeesDTO SendToEmployees { get; set; }
    }

    /// <summary>
    /// Serializes as a "SendToEmployees" element holding one "Id" element per Guid, because it is a
    /// List&lt;Guid&gt; under a collection contract.
    /// </summary>
    [CollectionDataContract(Name = "SendToEmployees", ItemName = "Id", Namespace = "")]
    [KnownType(typeof(Guid))]
    public class SendToEmployeesDTO: List<Guid>
    {
        public SendToEmployeesDTO()
            : base()
        {
            
        }
    }
}
