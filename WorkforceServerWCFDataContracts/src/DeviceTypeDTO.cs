using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a DeviceType for a Workforce timeclock
    /// </summary>
    [DataContract(Name = "DeviceType", Namespace = "")]
    public class DeviceTypeDTO
    {
        /// <summary>
        /// With Order set, Id always precedes Description in the serialized element.
        /// </summary>
        [DataMember(Name = "Id", Order = 1)]
        public int Id { get; set; }

        [DataMember(Name = "Description", Order = 2)]
        public string Description { get; set; }
    }
}
