namespace WorkforceServer.WCF.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Data Transport Object for a leave response
    /// </summary>
    [DataContractAttribute(Name = "LeaveRequestResponse", Namespace = "")]
    public class LeaveRequestResponseDTO
    {
        /// <summary>
        /// Gets or sets a value indicating whether the request is an error
        /// </summary>
        [DataMemberAttribute(Name = "IsError")]
        public bool IsError { get; set; }

        /// <summary>
        /// Gets or sets the message to be displayed
        /// </summary>
        [DataMemberAttribute(Name = "Message")]
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets the Error Code if the Request is an Error
        /// </summary>
        [DataMemberAttribute(Name = "ErrorCode")]
        public int ErrorCode { get; set; }
    }
}
