/*
 * Describes a work type by its code, description and default weekly hours in the "WorkType"
 * contract with no XML namespace. Unlike the Guid keys of its sibling contracts, its key is an
 * integer Id.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using Database;
    using DataTransferObjects.EndToEnd;
    using Objects;
    using Workforce.DataManagement;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "WorkType")]
    public class WorkTypeDTO
    {
        [DataMember(Name = "Id", Order = 1)]
        public int Id { get; set; }

        [DataMember(Name = "Code", Order = 2)]
        public string Code { get; set; }

        [DataMember(Name = "Description", Order = 3)]
        public string Description { get; set; }

        /// <summary>
        /// The value is a double, so fractional weekly hours are allowed.
        /// </summary>
        [DataMember(Name = "DefaultHoursPerWeek", Order = 4)]
        public double DefaultHoursPerWeek { get; set; }
    }
}
