namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Database Transport Object for the Roster Detail Object
    /// </summary>
    [DataContractAttribute(Name = "RosterDetail", Namespace = "")]
    public class RosterDetailDTO
    {
        /// <summary>
        /// Gets or sets the Identifier for the Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Roster for which this Roster Detail
        /// belongs too
        /// </summary>
        [DataMemberAttribute(Name = "RosterId", Order = 2)]
        public Guid RosterId { get; set; }

        /// <summary>
        /// Gets or sets the Actual Employee Type Identifier
        /// </summary>
        [DataMemberAttribute(Name = "ActualEmployeeTypeId", Order = 3)]
        public Guid ActualEmployeeTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Scheduled Employee Type Identifier
        /// </summary>
        [DataMemberAttribute(Name = "ScheduledEmployeeTypeId", Order = 4)]
        public Guid ScheduledEmployeeTypeId { get; set; }

        /// <summary>
        /// Gets or sets the Scheduled Classification Code Identifier
        /// </summary>
        [DataMemberAttribute(Name = "ScheduledClassificationCodeId", Order = 5)]
        public Guid ScheduledClassificationCodeId { get; set; }

        /// <summary>
        /// Gets or sets the Actual Classification Code Identifier
        /// </summary>
        [DataMemberAttribute(Name = "ActualClassificationCodeId", Order = 6)]
        public Guid ActualClassificationCodeId { get; set; }

        /// <summary>
        /// Gets or sets the Area Identifier
        /// </summary>
        [DataMemberAttribute(Name = "Area", Order = 7)]
        public AreaDataContract Area { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the roster detail is approved
        /// </summary>
        [DataMemberAttribute(Name = "IsApproved", Order = 8)]
        public bool IsApproved { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the roster detail is worked
        /// </summary>
        [DataMemberAttribute(Name = "IsWorked", Order = 9)]
        public bool IsWorked { get; set; }

        /// <summary>
        /// Gets or sets the Roster Detail Date
        /// </summary>
        [DataMemberAttribute(Name = "RosterDetailDate", Order = 10)]
        public string RosterDetailDate { get; set; }

        /// <summary>
        /// Gets or sets the Base Hourly Rate
        /// </summary>
        [DataMemberAttribute(Name = "BaseHourlyRate", Order = 11)]
        public decimal BaseHourlyRate { get; set; }

        /// <summary>
        /// Gets or sets the Applied Wage Rate
        /// </summary>
        [DataMemberAttribute(Name = "AppliedWageRate", Order = 12)]
        public decimal AppliedWageRate { get; set; }

        /// <summary>
        /// Gets or sets the Actual Time for the Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "Actual", Order = 13)]
        public RosterDateTimeDTO Actual { get; set; }

        /// <summary>
        /// Gets or sets the Schedule Times for this Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "Scheduled", Order = 14)]
        public RosterDateTimeDTO Scheduled { get; set; }

        /// <summary>
        /// Gets or sets the Employee Who Approved the Early Start
        /// </summary>
        [DataMemberAttribute(Name = "EarlyStartApprovedByUser", Order = 15)]
        public SecUserDTO EarlyStartApprovedByUser { get; set; }

        /// <summary>
        /// Gets or sets the Employee Who Approved the Late Finish
        /// </summary>
        [DataMemberAttribute(Name = "LateFinishApprovedByUser", Order = 16)]
        public SecUserDTO LateFinishApprovedByUser { get; set; }

        /// <summary>
        /// Gets or sets if the Employee was Not Available for this Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "NotAvailable", Order = 17)]
        public LeaveDTO NotAvailable { get; set; }

        /// <summary>
        /// Gets or sets the Roster Detail Status
        /// </summary>
        [DataMemberAttribute(Name = "Status", Order = 18)]
        public int Status { get; set; }

        /// <summary>
        /// Gets or sets the Source External for this Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "SourceExternal", Order = 19)]
        public int SourceExternal { get; set; }

        /// <summary>
        /// Gets or sets the Approved Date Time as a String
        /// </summary>
        [DataMemberAttribute(Name = "ApproveDateTime", Order = 20)]
        public string ApproveDateTime { get; set; }

        /// <summary>
        /// Gets or sets the User who Approved this Roster Detail
        /// </summary>
        [DataMemberAttribute(Name = "ApprovingUser", Order = 21)]
        public SecUserDTO ApprovingUser { get; set; }

        /// <summary>
        /// Gets or sets the Employee for this roster detail
        /// </summary>
        [DataMemberAttribute(Name = "Employee", Order = 22)]
        public EmployeeDTO Employee { get; set; }

        /// <summary>
        /// Gets or sets the Actual Duty Code
        /// </summary>
        [DataMemberAttribute(Name = "ActualDutyCode", Order = 23)]
        public CodeDTO ActualDutyCode { get; set; }

        /// <summary>
        /// Gets or sets the Scheduled Duty Code
        /// </summary>
        [DataMemberAttribute(Name = "ScheduledDutyCode", Order = 24)]
        public CodeDTO ScheduledDutyCode { get; set; }

        /// <summary>
        /// Gets or sets if this roster detail is until required.
        /// </summary>
        [DataMemberAttribute(Name = "UntilRequired", Order = 25)]
        public bool UntilRequired { get; set; }

        /// <summary>
        /// Gets or sets the Auction Identifier
        /// </summary>
        [DataMemberAttribute(Name = "AuctionId", Order = 26)]
        public int AuctionId { get; set; }
    }
}
