using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents the Data Contract behind an activity (clocking on or off) for a kiosk
    /// </summary>
    [DataContractAttribute(Namespace = "", Name = "KioskActivityRequest")]
    public class KioskActivityRequestDTO
    {
        /// <summary>
        /// Gets or sets the Id of the Kiosk Activity Request
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Kiosk Identifier
        /// </summary>
        [DataMemberAttribute(Name = "KioskId", Order = 2)]
        public Guid KioskId { get; set; }

        /// <summary>
        /// Gets or sets the Activity Time
        /// </summary>
        [DataMemberAttribute(Name = "ActivityTime", Order = 3)]
        public string ActivityTime { get; set; }

        /// <summary>
        /// Gets or sets the Activity Type
        /// </summary>
        [DataMemberAttribute(Name = "ActivityType", Order = 4)]
        public int ActivityType { get; set; }

        /// <summary>
        /// Gets or sets the Roster Detail Identifier
        /// </summary>
        [DataMemberAttribute(Name = "RosterDetailId", Order = 5)]
        public Guid RosterDetailId { get; set; }

        /// <summary>
        /// Gets or sets the Employee Identifier used for Authorisation
        /// </summary>
        [DataMemberAttribute(Name = "AuthorisingId", Order = 6)]
        public Guid AuthorisingId { get; set; }

        /// <summary>
        /// Gets or sets the Employee Identifier attempting to clock on
        /// </summary>
        [DataMemberAttribute(Name = "EmployeeId", Order = 7)]
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the Wage Area Identifier
        /// </summary>
        [DataMemberAttribute(Name = "AreaId", Order = 8)]
        public Guid AreaId { get; set; }

        /// <summary>
        /// Gets or sets if the break is paid
        /// </summary>
        [DataMemberAttribute(Name = "IsBreakPaid", Order = 9)]
        public bool IsBreakPaid { get; set; }

        /// <summary>
        /// Gets or sets the Selected Duty Code. Default is Guid.empty
        /// </summary>
        [DataMemberAttribute(Name = "DutyCodeId", Order = 10)]
        public Guid DutyCodeId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Activity is offline.
        /// </summary>
        /// <value>
        /// <c>true</c> if this activty has be captured while offline.; otherwise, <c>false</c>.
        /// </value>
        [DataMemberAttribute(Name = "IsOffline", Order = 11)]
        public bool IsOffline { get; set; }
    }
}
