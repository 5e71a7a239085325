/*
 * Marks a date range for a site, with both ends held as plain strings that this type never parses.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "CalendarBlockedRange", Namespace = "")]
    public class CalendarBlockedRangeDTO
    {
        [DataMember(Name="Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "StartDate")]
        public string StartDate { get; set; }

        [DataMember(Name = "EndDate")]
        public string EndDate { get; set; }

        [DataMember(Name = "SiteId")]
        public Guid SiteId { get; set; }
    }
}
