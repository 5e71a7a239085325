using System;
using System.Linq;
using System.Runtime.Serialization;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    /// <summary>
    /// Represents a RevenueSite model
    /// </summary>
    [DataContractAttribute]
    public class RevenueSiteDataContract
    {
        /// <summary>
        /// Instantiates a new RevenueSite
        /// </summary>
        /// <param name="revenueSite">RevenueSite model to instantiate the data contract from</param>
        public RevenueSiteDataContract(RevenueSite revenueSite)
        {
            // A null revenueSite throws a NullReferenceException here, before any member is set.
            // Only SiteId, Description and Id are copied. SiteUrl stays null until a caller
            // assigns it, even though it is marked IsRequired. Because this type has no
            // parameterless constructor, it can only be built from a RevenueSite model in code.
            this.SiteId = revenueSite.SiteId;
            this.Description = revenueSite.Description;
            this.Id = revenueSite.Id;
        }

        /// <summary>
        /// Gets or sets the SiteId
        /// </summary>
        [DataMemberAttribute(Name = "siteId", Order = 1, IsRequired = true)]
        public int SiteId { get; set; }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        [DataMemberAttribute(Name = "id", Order = 2, IsRequired = true)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Description
        /// </summary>
        [DataMemberAttribute(Name = "description", Order = 3, IsRequired = true)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the Site Url
        /// </summary>
        [DataMemberAttribute(Name = "siteUrl", Order = 4, IsRequired = true)]
        public string SiteUrl { get; set; }
    }
}
