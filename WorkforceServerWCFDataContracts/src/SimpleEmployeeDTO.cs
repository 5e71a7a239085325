/*
 * Carries an employee's Guid and first and last names as the "SimpleEmployee" contract with no XML
 * namespace. It sets no Order values, so its elements go on the wire in alphabetical order.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using Objects;
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "SimpleEmployee")]
    public class SimpleEmployeeDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "FirstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "LastName")]
        public string LastName{ get; set; }
    }
}
