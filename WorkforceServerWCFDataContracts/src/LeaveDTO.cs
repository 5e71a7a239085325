namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Data Transport Object for Leave reports
    /// </summary>
    [DataContractAttribute(Name = "leave", Namespace = "")]
    public class LeaveDTO
    {
        /// <summary>
        /// Gets or sets the Id of the Leave Data Transport Object
        /// </summary>
        [DataMemberAttribute(Name = "Id")]
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the Leave Date Time Span
        /// </summary>
        [DataMemberAttribute(Name = "LeaveDateTimeSpan")]
        public RosterTimeSpanDTO LeaveDateTimeSpan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the leave report is for the full day
        /// </summary>
        [DataMemberAttribute(Name = "IsFullDay")]
        public bool IsFullDay { get; set; }

        /// <summary>
        /// Gets or sets the Start Time of the Time Span
        /// </summary>
        [DataMemberAttribute(Name = "StartTime")]
        public int StartTime { get; set; }

        /// <summary>
        /// Gets or sets the End Time of the Time Span
        /// </summary>
        [DataMemberAttribute(Name = "EndTime")]
        public int EndTime { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the generated Report is Paid
        /// </summary>
        [DataMemberAttribute(Name = "IsPaid")]
        public bool IsPaid { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the leave is paid in advance.
        /// </summary>
        [DataMemberAttribute(Name = "IsPaidInAdvance")]
        public bool IsPaidInAdvance { get; set; }

        /// <summary>
        /// Gets or sets the week ending in which the leave is paid.
        /// </summary>
        [DataMemberAttribute(Name = "IsPaidInWeekending")]
        public string IsPaidInWeekending { get; set; }

        /// <summary>
        /// Gets or sets the Area
        /// </summary>
        [DataMemberAttribute(Name = "Area")]
        public AreaDataContract Area { get; set; }

        /// <summary>
        /// Gets or sets the Day Type
        /// </summary>
        [DataMemberAttribute(Name = "DayType")]
        public DayTypeDTO DayType { get; set; }
    }
}
