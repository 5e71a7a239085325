/*
 * Carries a public calendar day with its date, day type, description and start and end values.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "CalendarPublic", Namespace = "")]
    public class CalendarPublicDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "CalendarDate")]
        public DateTime CalendarDate { get; set; }

        /// <summary>
        /// DataContractSerializer writes an enum by member name, so a value not defined in
        /// PublicDayType cannot be serialized.
        /// </summary>
        [DataMember(Name = "DayTypeCode")]
        public PublicDayType DayTypeCode { get; set; }

        [DataMember(Name = "Description")]
        public string Description { get; set; }

        [DataMember(Name = "StartTime")]
        public int StartTime { get; set; }

        [DataMember(Name = "EndTime")]
        public int EndTime { get; set; }
    }
}
