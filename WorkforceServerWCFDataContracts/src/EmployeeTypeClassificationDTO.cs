/*
 * Joins an employee to one wage classification and one employee type, plus a flag. Because it
 * nests a full EmployeeDTO, each instance serializes the whole employee record with it.
 */
using System.Linq;
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents an employee's employee type classification, from a field list of all their classifications
    /// </summary>
    [DataContract(Name = "EmployeeTypeClassification", Namespace = "")]
    public class EmployeeTypeClassificationDTO
    {
        [DataMember(Name = "Employee")]
        public EmployeeDTO Employee
        {
            get;
            set;
        }
        [DataMember(Name = "WageClassification")]
        public WageClassificationDTO WageClassification
        {
            get;
            set;
        }
        [DataMember(Name = "EmployeeType")]
        public EmployeeTypeDTO EmployeeType
        {
            get;
            set;
        }
        /// <summary>
        /// The serializer does not derive this from list position; it carries whatever value the
        /// sender set.
        /// </summary>
        [DataMember(Name = "IsFirst")]
        public bool IsFirst
        {
            get;
            set;
        }
    }
}
