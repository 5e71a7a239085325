/*
 * Describes wage-cost and staffing targets for one area as the "SiteTarget" contract with no XML
 * namespace. Nothing here checks ranges or array lengths. With no Order values, the serializer
 * writes members in alphabetical order rather than in declaration order.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Database;
    using DataTransferObjects.EndToEnd;
    using Objects;
    using Workforce.LorlaTor.Core;
    using Workforce.DataManagement;

    [DataContract(Namespace = "", Name = "SiteTarget")]
    public class SiteTargetDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "AreaId")]
        public Guid AreaId { get; set; }

        [DataMember(Name = "TargetWageCostPercentage")]
        public decimal TargetWageCostPercentage { get; set; }

        [DataMember(Name = "TargetWageAmount")]
        public decimal TargetWageAmount { get; set; }

        /// <summary>
        /// The wire name ends in Id, but the value is the TargetType enum, not a Guid or plain
        /// number.
        /// </summary>
        [DataMember(Name = "TargetApplyTypeId")]
        public TargetType TargetApplyTypeId { get; set; }

        [DataMember(Name = "TargetAverageAge")]
        public int TargetAverageAge { get; set; }

        [DataMember(Name = "SpecificEmployeeTypes")]
        public bool SpecificEmployeeTypes { get; set; }

        [DataMember(Name = "OperationalMinutes")]
        public int OperationalMinutes { get; set; }

        /// <summary>
        /// This value is held as a string, so no time-of-day format is enforced here.
        /// </summary>
        [DataMember(Name = "AreaStartOfDay")]
        public string AreaStartOfDay { get; set; }

        /// <summary>
        /// The contract does not fix the array's length, and a null array travels as a nil element.
        /// </summary>
        [DataMember(Name = "DaysWorking")]
        public bool[] DaysWorking { get; set; }
    }
}
