/*
 * Describes one day type over WCF. No member has an Order, so the serializer writes members
 * alphabetically by Name (Description, Id, InHistoricalList, InPlanningList, IsActive and so on),
 * not in declaration order.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// DayType data contract is returned by the DayType service
    /// </summary>
    [DataContract(Name = "DayType", Namespace = "")]
    public class DayTypeDTO
    {
        /// <summary>
        /// DataContractSerializer does not run constructors when deserializing, so this default
        /// applies only to instances built in code. A received payload without Description leaves
        /// it null.
        /// </summary>
        public DayTypeDTO()
	    {
            this.Description = String.Empty;
	    }

        [DataMember(Name = "Id")]
        public int Id { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "IsActive")]
        public bool IsActive { get; set; }

        [DataMember(Name = "IsAvailable")]
        public bool IsAvailable { get; set; }

        [DataMember(Name = "InPlanningList")]
        public bool InPlanningList { get; set; }

        /// <summary>
        /// Decimal keeps the loading exact, and the contract imposes no range on it.
        /// </summary>
        [DataMember(Name = "LeaveLoading")]
        public decimal LeaveLoading { get; set; }

        [DataMember(Name = "TypeIndicator")]
        public int TypeIndicator { get; set; }

        [DataMember(Name = "IsLeave")]
        public bool IsLeave { get; set; }

        [DataMember(Name = "IsLeavePaid")]
        public bool IsLeavePaid { get; set; }

        [DataMember(Name = "IsKioskLeaveRequest")]
        public bool IsKioskLeaveRequest { get; set; }

        [DataMember(Name = "InHistoricalList")]
        public bool InHistoricalList { get; set; }

        /// <summary>
        /// Plain int with no range check here; it is 0 when absent.
        /// </summary>
        [DataMember(Name = "ShowLiabilityAfterYears")]
        public int ShowLiabilityAfterYears { get; set; }

        [DataMember(Name = "IsLiability")]
        public bool IsLiability { get; set; }
    }
}
