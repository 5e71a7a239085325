namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Proxy Data Transfer Object
    /// </summary>
    [DataContractAttribute(Name = "Proxy", Namespace = "")]
    public class ProxyDTO
    {      
        /// <summary>
        /// Gets or sets the Port of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Port")]
        public int Port { get; set; }          

        /// <summary>
        /// Gets or sets the Baud Rate of the Object
        /// </summary>
        [DataMemberAttribute(Name = "BaudRate")]
        public int BaudRate { get; set; }        

        /// <summary>
        /// Gets or sets the Number of Data Bits used by the Proxy
        /// </summary>
        [DataMemberAttribute(Name = "DataBit")]
        public int DataBit { get; set; }        

        /// <summary>
        /// Gets or sets the Number of Stop Bits used by the Proxy
        /// </summary>
        [DataMemberAttribute(Name = "StopBit")]
        public int StopBit { get; set; }        

        /// <summary>
        /// Gets or sets the Timeout of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Timeout")]
        public int Timeout { get; set; }        

        /// <summary>
        /// Gets or sets the RX Buffer Threshold of the Object
        /// </summary>
        [DataMemberAttribute(Name = "RxBufferThreshold")]
        public int RxBufferThreshold { get; set; }        

        /// <summary>
        /// Gets or sets the Parity used by the Proxy
        /// </summary>
        [DataMemberAttribute(Name = "Parity")]
        public int Parity { get; set; }        

        /// <summary>
        /// Gets or sets the Kiosk Id of the Object
        /// </summary>
        [DataMemberAttribute(Name = "KioskId")]
        public Guid KioskId { get; set; }        
    }
}
