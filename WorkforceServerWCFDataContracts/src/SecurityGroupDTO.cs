namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Security Group DTO for the Workforce Service Model
    /// </summary>
    [DataContractAttribute(Name = "SecurityGroup", Namespace = "")]
    public class SecurityGroupDTO
    {      
        /// <summary>
        /// Gets or sets the Id for the Workforce Security Group
        /// </summary>
        [DataMemberAttribute(Name = "Id")]
        public Guid Id { get; set; }        

        /// <summary>
        /// Gets or sets the Description of the Security Group
        /// </summary>
        [DataMemberAttribute(Name = "Description")]
        public string Description { get; set; }        

        /// <summary>
        /// Gets or sets the access Key the security Group Represents
        /// </summary>
        [DataMemberAttribute(Name = "AccessKey")]
        public string AccessKey { get; set; }       
    }
}
