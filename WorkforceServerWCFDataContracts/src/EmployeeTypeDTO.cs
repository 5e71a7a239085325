using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents an instance of the Employee Type 
    /// </summary>
    [DataContract(Name = "EmployeeType", Namespace = "")]
    public class EmployeeTypeDTO
    {
        /// <summary>
        /// Id of the employee type
        /// </summary>
        [DataMember(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Description of the employee type
        /// </summary>
        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }

        /// <summary>
        /// Wage rate of the employee type
        /// </summary>
        [DataMember(Name = "WageRate", Order = 3)]
        public WageRateDTO WageRate { get; set; }

        /// <summary>
        /// Work type of the employee type
        /// </summary>
        [DataMember(Name = "WorkType", Order = 4)]
        public WorkTypeDTO WorkType { get; set; }
    }
}
