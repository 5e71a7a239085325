namespace WorkforceServer.WCF.DataContracts
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Response for the GetServerTime Function
    /// </summary>
    [DataContractAttribute(Name = "ServerTimeResponse", Namespace = "")]
    public class ServerTimeResponseDTO
    {
        /// <summary>
        /// Gets or sets the current server time
        /// </summary>
        [DataMemberAttribute(Name = "Time")]
        public string Time { get; set; }
    }
}
