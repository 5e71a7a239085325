/*
 * Carries one employee's calendar entry for a date, with leave details, comments, status and
 * approval flags.
 */
using System;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name="CalendarEmployee", Namespace="")]
    public class CalendarEmployeeDTO
    {
        [DataMember(Name = "NotAvailable")]
        public LeaveDTO NotAvailable { get; set; }

        /// <summary>
        /// The date is a string, so its format rests on whoever fills it.
        /// </summary>
        [DataMember(Name = "CalendarDate")]
        public string CalendarDate { get; set; }

        [DataMember(Name = "EmployeeId")]
        public Guid EmployeeId { get; set; }

        [DataMember(Name = "UserComments")]
        public string UserComments { get; set; }

        [DataMember(Name = "Status")]
        public int Status { get; set; }

        [DataMember(Name = "IsRequested")]
        public bool IsRequested { get; set; }

        [DataMember(Name = "IsCancelled")]
        public bool IsCancelled { get; set; }

        /// <summary>
        /// A Guid defaults to Guid.Empty when no approver is set.
        /// </summary>
        [DataMember(Name = "ApprovedBy")]
        public Guid ApprovedBy { get; set; }
    }
}
