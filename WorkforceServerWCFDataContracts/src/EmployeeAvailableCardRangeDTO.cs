using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a range of employees who DO NOT have cards assigned
    /// </summary>
    [DataContract(Name = "EmployeeAvailableCardRange", Namespace = "")]
    public class EmployeeAvailableCardRangeDTO
    {
        /// <summary>
        /// Description
        /// </summary>
        [DataMember(Name = "Description")]
        public string Description { get; set; }
    }
}
