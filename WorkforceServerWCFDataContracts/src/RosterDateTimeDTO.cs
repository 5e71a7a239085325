namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Database Transport Object for RostDateTime objects that hold
    /// all date and time objects for Actuals and Schedules
    /// </summary>
    [DataContractAttribute(Name = "RosterDateTime", Namespace = "")]
    public class RosterDateTimeDTO
    {
        /// <summary>
        /// Gets or sets the Clock time for the Roster Date Time
        /// </summary>
        [DataMemberAttribute(Name = "Clock", Order = 1)]
        public RosterTimeSpanDTO Clock { get; set; }

        /// <summary>
        /// Gets or sets the Break 1 for the Roster Date Time
        /// </summary>
        [DataMemberAttribute(Name = "Break1", Order = 2)]
        public RosterTimeSpanDTO Break1 { get; set; }

        /// <summary>
        /// Gets or sets the Break 2 for the Roster Date Time
        /// </summary>
        [DataMemberAttribute(Name = "Break2", Order = 3)]
        public RosterTimeSpanDTO Break2 { get; set; }

        /// <summary>
        /// Gets or sets the Break 3 for the Roster Date Time
        /// </summary>
        [DataMemberAttribute(Name = "Break3", Order = 4)]
        public RosterTimeSpanDTO Break3 { get; set; }
    }
}
