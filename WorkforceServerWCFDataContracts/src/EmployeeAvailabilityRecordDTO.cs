/*
 * Holds one employee row of an availability listing: a SimpleEmployeeDTO, its classification and
 * numeric fields. With no Order set, members serialize alphabetically, starting with ActualHours,
 * AvailabilityString and Classification.
 */
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Employee Availability Record
    /// </summary>
    [DataContract(Name = "EmployeeAvailabilityRecord", Namespace = "")]
    public class EmployeeAvailabilityRecordDTO
    {
        [DataMember(Name = "Employee")]
        public SimpleEmployeeDTO Employee
        {
            get;
            set;
        }
        /// <summary>
        /// Classification nests a full EmployeeDTO plus wage and type contracts, so each row can
        /// carry far more than the SimpleEmployeeDTO above.
        /// </summary>
        [DataMember(Name = "Classification")]
        public EmployeeTypeClassificationDTO Classification
        {
            get;
            set;
        }
        [DataMember(Name = "Suitability")]
        public int Suitability
        {
            get;
            set;
        }
        [DataMember(Name = "AvailabilityString")]
        public string AvailabilityString
        {
            get;
            set;
        }
        /// <summary>
        /// These three decimals read as 0 when missing from a payload.
        /// </summary>
        [DataMember(Name = "ScheduledHours")]
        public decimal ScheduledHours
        {
            get;
            set;
        }
        [DataMember(Name = "ActualHours")]
        public decimal ActualHours
        {
            get;
            set;
        }
        [DataMember(Name = "WageRate")]
        public decimal WageRate
        {
            get;
            set;
        }
    }
}
