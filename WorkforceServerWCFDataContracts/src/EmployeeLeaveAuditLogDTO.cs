/*
 * Records one leave action, with the employee, day type and acting SecUserDTO embedded as nested
 * contracts. Dates travel as strings, so this contract does not fix their format.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "EmployeeLeaveAuditLog", Namespace = "")]
    public class EmployeeLeaveAuditLogDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "GroupId")]
        public Guid GroupId { get; set; }

        [DataMember(Name = "Employee")]
        public SimpleEmployeeDTO Employee { get; set; }

        [DataMember(Name = "DayType")]
        public DayTypeDTO DayType { get; set; }

        /// <summary>
        /// A bare int; the contract names no allowed values.
        /// </summary>
        [DataMember(Name = "RequestType")]
        public int RequestType { get; set; }

        [DataMember(Name = "FromDateTime")]
        public string FromDateTime { get; set; }

        [DataMember(Name = "ToDateTime")]
        public string ToDateTime { get; set; }

        [DataMember(Name = "RequestedDateTime")]
        public string RequestedDateTime { get; set; }

        [DataMember(Name = "Comment")]
        public string Comment { get; set; }

        /// <summary>
        /// User and the other nested objects deserialize as null when a payload omits them.
        /// </summary>
        [DataMember(Name = "User")]
        public SecUserDTO User { get; set; }
    }
}
