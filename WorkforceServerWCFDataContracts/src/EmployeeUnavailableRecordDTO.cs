using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a Database record link that matches an employee to a time
    /// of the week, that the employee had requested to be unavailable for work
    /// </summary>
    [DataContractAttribute(Name = "EmployeeUnavailableRecord", Namespace = "")]
    public class EmployeeUnavailableRecordDTO
    {
        /// <summary>
        /// Gets or sets the employeeId
        /// </summary>
        [DataMemberAttribute(Name = "EmployeeId")]
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Gets or sets the start time as an integer
        /// </summary>
        [DataMemberAttribute(Name = "StartTime")]
        public int StartTime { get; set; }

        /// <summary>
        /// Gets or sets the end time as an integer
        /// </summary>
        [DataMemberAttribute(Name = "EndTime")]
        public int EndTime { get; set; }

        /// <summary>
        /// Gets or sets the day of week the employee is unavailable
        /// </summary>
        [DataMemberAttribute(Name = "DayOfWeek")]
        public DayOfWeek DayOfWeek { get; set; }
    }
}
