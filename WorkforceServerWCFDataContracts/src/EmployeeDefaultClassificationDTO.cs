/*
 * Pairs an employee type id with a wage rate classification id. EmployeeDTO carries it at Order 47
 * under the matching name.
 */
using System;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Employee Default Classification
    /// </summary>
    [DataContract(Name = "DefaultClassification", Namespace = "")]
    public class EmployeeDefaultClassificationDTO
    {
        /// <summary>
        /// Order 1 places this ahead of the wage id on the wire.
        /// </summary>
        [DataMember(Name = "EmployeeTypeId", Order = 1)]
        public Guid EmployeeTypeId { get; set; }
        /// <summary>
        /// Employee Type Classification ID
        /// </summary>
        [DataMember(Name = "WageRateClassificationId", Order = 2)]
        public Guid WageRateClassificationId { get; set; }
    }
}
