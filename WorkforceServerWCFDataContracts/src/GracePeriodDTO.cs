using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a DataContract for the Grace Period Model
    /// </summary>
    [DataContractAttribute(Name = "GracePeriod", Namespace = "")]
    public class GracePeriodDTO
    {
        /// <summary>
        /// Gets or sets the id of the Grace Period Model
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the reference code of the Grace Period Model
        /// </summary>
        [DataMemberAttribute(Name = "ReferenceCode", Order = 2)]
        public GracePeriodReferenceCode ReferenceCode { get; set; }

        /// <summary>
        /// Gets or sets the area's Id that this Grace Period is for
        /// </summary>
        [DataMemberAttribute(Name = "ReferenceId", Order = 3)]
        public Guid ReferenceId { get; set; }

        /// <summary>
        /// Gets or sets the time in which employees can clock on before their roster
        /// time (in minutes)
        /// </summary>
        [DataMemberAttribute(Name = "ClockOn", Order = 4)]
        public int ClockOn { get; set; }

        /// <summary>
        /// Gets or sets the time in which employees can clock off after their roster
        /// time (in minutes)
        /// </summary>
        [DataMemberAttribute(Name = "ClockOff", Order = 5)]
        public int ClockOff { get; set; }

        /// <summary>
        /// Gets or sets the total length of all the grace
        /// </summary>
        [DataMemberAttribute(Name = "TotalLength", Order = 6)]
        public int TotalLength { get; set; }

        /// <summary>
        /// Gets or sets the start time
        /// </summary>
        [DataMemberAttribute(Name = "StartIncrement", Order = 7)]
        public int StartIncrement { get; set; }

        /// <summary>
        /// Gets or sets the end time
        /// </summary>
        [DataMemberAttribute(Name = "EndIncrement", Order = 8)]
        public int EndIncrement { get; set; }

        /// <summary>
        /// Gets or sets the break time
        /// </summary>
        [DataMemberAttribute(Name = "BreakLengthIncrement", Order = 9)]
        public int BreakLengthIncrement { get; set; }
    }
}
