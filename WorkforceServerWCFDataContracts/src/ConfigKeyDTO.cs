/*
 * String key/value pair whose contract sets no Namespace, so the serializer uses its default
 * CLR-derived namespace.
 */
using System.Runtime.Serialization;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Name = "ConfigKey")]
    public class ConfigKeyDTO
    {
        [DataMember(Name = "Key")]
        public string Key { get; set; }

        [DataMember(Name = "Value")]
        public string Value { get; set; }
    }
}
