/*
 * Pairs a tax scale's Guid with its description and tax code as the "TaxScale" contract with no
 * XML namespace. Either string may be null, and members are serialized in alphabetical order.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using Objects;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "TaxScale")]
    public class TaxScaleDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "TaxCode")]
        public string TaxCode { get; set; }
    }
}
