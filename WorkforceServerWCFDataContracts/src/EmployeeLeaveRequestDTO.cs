/*
 * Carries one leave request and its approval outcome. Times, dates and reasons are strings or ints
 * that this contract neither parses nor validates. DayType and Approver deserialize as null when
 * absent.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "EmployeeLeaveRequest", Namespace = "")]
    public class EmployeeLeaveRequestDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "EmployeeId")]
        public Guid EmployeeId { get; set; }

        [DataMember(Name = "GroupId")]
        public Guid GroupId { get; set; }

        /// <summary>
        /// A bare int with no values defined here.
        /// </summary>
        [DataMember(Name = "ApprovalStatus")]
        public int ApprovalStatus { get; set; }

        [DataMember(Name = "RequestedDateTime")]
        public string RequestedDateTime { get; set; }

        [DataMember(Name = "ApprovalDateTime")]
        public string ApprovalDateTime { get; set; }

        [DataMember(Name = "FromDateTime")]
        public string FromDateTime { get; set; }

        [DataMember(Name = "ToDateTime")]
        public string ToDateTime { get; set; }

        [DataMember(Name = "RequestReason")]
        public string RequestReason { get; set; }

        [DataMember(Name = "DenialReason")]
        public string DenialReason { get; set; }

        /// <summary>
        /// A received DayTypeDTO skips its constructor, so its Description may be null.
        /// </summary>
        [DataMember(Name = "DayType")]
        public DayTypeDTO DayType { get; set; }

        [DataMember(Name = "Approver")]
        public SecUserDTO Approver { get; set; }

        /// <summary>
        /// StartTime and EndTime are ints kept separate from the string FromDateTime and ToDateTime
        /// pair. Nothing here ties the two together.
        /// </summary>
        [DataMember(Name = "StartTime")]
        public int StartTime { get; set; }

        [DataMember(Name = "EndTime")]
        public int EndTime { get; set; }

        [DataMember(Name = "IsCancellation")]
        public bool IsCancellation { get; set; }
    }
}
