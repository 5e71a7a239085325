using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a Employee Card on the Kiosk
    /// </summary>
    [DataContract]
    public class EmployeeCardDTO
    {
        /// <summary>
        /// Employee Name
        /// </summary>        
        [DataMember(Name = "EmployeeName")]
        public string EmployeeName { get; set; }

        /// <summary>
        /// Employee Id
        /// </summary>        
        [DataMember(Name = "EmployeeId")]
        public Guid EmployeeId { get; set; }

        /// <summary>
        /// Card Number
        /// </summary>        
        [DataMember(Name = "CardNumber")]
        public string CardNumber { get; set; }
    }
}
