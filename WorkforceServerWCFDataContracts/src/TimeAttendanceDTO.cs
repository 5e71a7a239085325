/*
 * Records one clock activity from a terminal as the "TimeAttendance" contract with no XML
 * namespace. The Order values 1 to 8 fix the element sequence to match declaration order, so
 * reordering or inserting members needs new Order numbers to keep existing readers in step.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using Objects;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "TimeAttendance")]
    public class TimeAttendanceDTO
    {
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        [DataMember(Name = "PayrollNumber", Order = 2)]
        public string PayrollNumber { get; set; }

        [DataMember(Name = "PayrollLocationNumber", Order = 3)]
        public int PayrollLocationNumber { get; set; }

        [DataMember(Name = "PayrollSiteNumber", Order = 4)]
        public int PayrollSiteNumber { get; set; }

        [DataMember(Name = "ApplicationCode", Order = 5)]
        public string ApplicationCode { get; set; }

        /// <summary>
        /// The timestamp stays a string, and nothing here parses or validates it.
        /// </summary>
        [DataMember(Name = "ActivityDateTime", Order = 6)]
        public string ActivityDateTime { get; set; }

        [DataMember(Name = "ActivityType", Order = 7)]
        public int ActivityType { get; set; }

        [DataMember(Name = "TerminalName", Order = 8)]
        public string TerminalName { get; set; }
    }
}
