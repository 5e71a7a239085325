/*
 * Groups UareU settings tied to a kiosk by KioskId under the "UareU" contract with no XML
 * namespace. Integer members default to zero when they are absent on the wire, and nothing bounds
 * their values.
 */
namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using System.ServiceModel;

    [DataContract(Namespace = "", Name = "UareU")]
    public class UareUDTO
    {
        [DataMember(Name = "Id")]
        public Guid Id { get; set; }

        [DataMember(Name = "Far")]
        public int Far { get; set; }

        [DataMember(Name = "Threshold")]
        public int Threshold { get; set; }

        [DataMember(Name = "MinutiaCount")]
        public int MinutiaCount { get; set; }

        [DataMember(Name = "KioskId")]
        public Guid KioskId { get; set; }

        [DataMember(Name = "ImageDpi")]
        public int ImageDpi { get; set; }
    }
}
