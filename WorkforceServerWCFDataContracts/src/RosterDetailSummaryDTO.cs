namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Database Transport Object for the Roster Detail Summary Object
    /// </summary>
    [DataContractAttribute(Name = "RosterDetailSummary", Namespace = "")]
    public class RosterDetailSummaryDTO
    {
        /// <summary>
        /// Gets or sets the Area Name
        /// </summary>
        [DataMemberAttribute(Name = "Area")]
        public string Area { get; set; }

        /// <summary>
        /// Gets or sets the Duty for the Summary
        /// </summary>
        [DataMemberAttribute(Name = "Duty")]
        public string Duty { get; set; }

        /// <summary>
        /// Gets or sets the Clock RosterTimeSpan for the Summary
        /// </summary>
        [DataMemberAttribute(Name = "Clock")]
        public RosterTimeSpanDTO Clock { get; set; }

        /// <summary>
        /// Gets or sets the Break1 RosterTimeSpan for the Summary
        /// </summary>
        [DataMemberAttribute(Name = "Break1")]
        public RosterTimeSpanDTO Break1 { get; set; }

        /// <summary>
        /// Gets or sets the Break2 RosterTimeSpan for the Summary
        /// </summary>
        [DataMemberAttribute(Name = "Break2")]
        public RosterTimeSpanDTO Break2 { get; set; }

        /// <summary>
        /// Gets or sets the Break3 RosterTimeSpan for the Summary
        /// </summary>
        [DataMemberAttribute(Name = "Break3")]
        public RosterTimeSpanDTO Break3 { get; set; }

        /// <summary>
        /// Gets or sets the Shift Length
        /// </summary>
        [DataMemberAttribute(Name = "ShiftLength")]
        public decimal ShiftLength { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the workday is an until required shift
        /// </summary>
        [DataMemberAttribute(Name = "UntilRequired")]
        public bool UntilRequired { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this workday has been actual captured
        /// </summary>
        [DataMemberAttribute(Name = "IsActual")]
        public bool IsActual { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this shift has been approved
        /// </summary>
        [DataMemberAttribute(Name = "IsApproved")]
        public bool IsApproved { get; set; }

        /// <summary>
        /// Gets or sets the Date for this
        /// Roster Detail Summary Transport Object
        /// </summary>
        [DataMemberAttribute(Name = "RosterDetailDate")]
        public DateTime RosterDetailDate { get; set; }
    }
}
