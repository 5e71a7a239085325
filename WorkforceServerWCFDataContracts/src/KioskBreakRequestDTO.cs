using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents the Data Contract behind a break or unpaid/weather break (clocking off/on) for a kiosk
    /// </summary>
    [DataContractAttribute(Namespace = "", Name = "KioskBreakRequest")]
    public class KioskBreakRequestDTO
    {
        /// <summary>
        /// Gets or sets the Kiosk Identifier
        /// </summary>
        [DataMemberAttribute(Name = "KioskId")]
        public Guid KioskId { get; set; }

        /// <summary>
        /// Gets or sets Requested Date and Time
        /// </summary>
        [DataMemberAttribute(Name = "RequestTime")]
        public string RequestTime { get; set; }

        /// <summary>
        /// Gets or sets the Break Time
        /// </summary>
        [DataMemberAttribute(Name = "Break")]
        public RosterTimeSpanDTO Break { get; set; }
    }
}
