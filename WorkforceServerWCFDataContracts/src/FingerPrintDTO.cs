namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents a fingerprint that is stored for an employee. The fingerprint
    /// contains a unique string value given to the fingerprint from a MorphoSmart
    /// reader. 
    /// </summary>
    [DataContractAttribute(Name = "Fingerprint", Namespace = "")]
    public class FingerprintDTO
    {
        /// <summary>
        /// Gets or sets the Id of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }      

        /// <summary>
        /// Gets or sets the Features of the Object. This is the unique identifier that is assigned
        /// to a fingerprint template when it is scanned by a MorphoSmart Machine.
        /// </summary>
        [DataMemberAttribute(Name = "Features", Order = 2)]
        public string Features { get; set; }

        /// <summary>
        /// Gets or sets the Finger Identifier of the Object
        /// </summary>
        [DataMemberAttribute(Name = "FingerId", Order = 3)]
        public int FingerId { get; set; }

        /// <summary>
        /// Gets or sets the finger mask of the Object
        /// </summary>
        [DataMemberAttribute(Name = "FingerMask", Order = 4)]
        public int FingerMask { get; set; }        
    }
}
