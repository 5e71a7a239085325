namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Database Transport Object for Roster Time Span Objects
    /// </summary>
    [DataContractAttribute(Name = "RosterTimeSpan", Namespace = "")]
    public class RosterTimeSpanDTO
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RosterTimeSpanDTO"/> class.
        /// </summary>
        public RosterTimeSpanDTO()
        {
            // Start and End are free-form strings, not times. An empty string is the "not set"
            // state that readers of a new span will see. Like the other contracts here,
            // deserialization skips this constructor, so spans read from a message can still carry
            // null for any member the sender left out. IsPaid needs no setup because it already
            // defaults to false.
            Description = string.Empty;
            Start = string.Empty;
            End = string.Empty;
        }

        /// <summary>
        /// Gets or sets the description of the Roster Time Span
        /// </summary>
        [DataMemberAttribute(Name = "Description")]
        public string Description { get; set; }        

        /// <summary>
        /// Gets or sets the Start Time of the Time Span
        /// </summary>
        [DataMemberAttribute(Name = "Start")]
        public string Start { get; set; }        

        /// <summary>
        /// Gets or sets the End Time of the Time Span
        /// </summary>
        [DataMemberAttribute(Name = "End")]
        public string End { get; set; }   

        /// <summary>
        /// Gets or sets the paid status of the time span
        /// </summary>
        [DataMemberAttribute(Name = "IsPaid")]
        public bool IsPaid { get; set; }
    }
}
