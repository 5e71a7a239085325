namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Represents the Database Transport Object for Security Users
    /// </summary>
    [DataContractAttribute(Name = "SecUser", Namespace = "")]
    public class SecUserDTO
    {
        /// <summary>
        /// Gets or sets the Id of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the UserName of the Object
        /// </summary>
        [DataMemberAttribute(Name = "UserName", Order = 2)]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the Group of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Group", Order = 3)]
        public SecurityGroupDTO Group { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the User is Active
        /// </summary>
        [DataMemberAttribute(Name = "IsActive", Order = 4)]
        public bool IsActive { get; set; }

        /// <summary>
        /// Gets or sets the Area Security of the Object
        /// </summary>
        [DataMemberAttribute(Name = "AreaSecurity", Order = 5)]
        public bool AreaSecurity { get; set; }

        /// <summary>
        /// Gets or sets the email of the Object
        /// </summary>
        [DataMemberAttribute(Name = "Email", Order = 6)]
        public string Email { get; set; }
    }
}
