/*
 * Describes a wage classification with its own rate and category in the "WageClassification"
 * contract with no XML namespace. It nests a full WageRateDTO, which can in turn nest a junior
 * classification, so one object can carry a deep chain of nested values.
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

    [DataContract(Namespace = "", Name = "WageClassification")]
    public class WageClassificationDTO
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }

        [DataMember(Name = "WageRate", Order = 3)]
        public WageRateDTO WageRate { get; set; }

        [DataMember(Name = "Category", Order = 4)]
        public int Category { get; set; }

        [DataMember(Name = "Rate", Order = 5)]
        public decimal Rate { get; set; }
    }
}
