/*
 * Describes a wage rate, with its work type, award and links to other rates, in the "WageRate"
 * contract with no XML namespace. Order fixes the sequence of all nine elements.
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

    [DataContract(Namespace = "", Name = "WageRate")]
    public class WageRateDTO
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }

        [DataMember(Name = "IsActive", Order = 3)]
        public bool IsActive { get; set; }

        [DataMember(Name = "OpenAge", Order = 4)]
        public int OpenAge { get; set; }

        [DataMember(Name = "WorkType", Order = 5)]
        public WorkTypeDTO WorkType { get; set; }

        /// <summary>
        /// This member refers to another WageRateDTO, and JuniorWageClassification can lead back to
        /// a WageRateDTO. A rate therefore serializes as a nesting of full objects that stops
        /// wherever a reference is null.
        /// </summary>
        [DataMember(Name = "BaseWageRate", Order = 6)]
        public WageRateDTO BaseWageRate { get; set; }

        [DataMember(Name = "DerivedBaseLevelLoading", Order = 7)]
        public decimal DerivedBaseLevelLoading { get; set; }

        [DataMember(Name = "WageAward", Order = 8)]
        public WageAwardDTO WageAward { get; set; }

        [DataMember(Name = "JuniorWageClassification", Order = 9)]
        public WageClassificationDTO JuniorWageClassification { get; set; }
    }
}
