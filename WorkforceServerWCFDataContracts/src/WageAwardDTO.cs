/*
 * Identifies a wage award by Guid and description in the "WageAward" contract with no XML
 * namespace. WageRateDTO embeds it, and Order keeps Id ahead of Description.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using Database;
    using DataTransferObjects.EndToEnd;
    using Objects;
    using Workforce.DataManagement;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "WageAward")]
    public class WageAwardDTO
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }
    }
}
