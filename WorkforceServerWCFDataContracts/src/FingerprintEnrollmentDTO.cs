namespace WorkforceServer.WCF.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Fingerprint enrollment process performed on the Workforce Touch App.
    /// </summary>
    [DataContractAttribute(Namespace = "", Name = "FingerPrint")]
    public class FingerprintEnrollmentDTO
    {
        /// <summary>
        /// Gets or sets the Mask of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Mask")]
        public int Mask { get; set; }       
    }
}
