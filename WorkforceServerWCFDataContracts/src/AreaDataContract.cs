/*
 * Carries one area's id, parent id, description, group, site and grace period over WCF, with no
 * XML namespace and fixed wire names and order. One constructor copies these from a core Area. The
 * parameterless one fills the ids with Guid.Empty and the description with an empty string.
 * Neither constructor assigns GracePeriod, so it stays null until a caller sets it.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using WorkforceServer.WCF.Helpers;
using Workforce.LorlaTor.Core;

namespace WorkforceServer.WCF.DataContracts
{
    [DataContract(Namespace = "")]
    public class AreaDataContract
    {
        /// <summary>
        /// The core SuperAreaId becomes ParentId here, so the wire name "parentId" maps to the core
        /// super-area.
        /// </summary>
        public AreaDataContract(Area area)
        {
            this.Id = area.Id;
            this.Description = area.Description;
            this.ParentId = area.SuperAreaId;
            this.GroupId = area.GroupId;
            this.SiteId = area.SiteId;
        }

        public AreaDataContract()
        {
            this.Id = Guid.Empty;
            this.ParentId = Guid.Empty;
            this.Description = string.Empty;
            this.SiteId = Guid.Empty;
            this.GroupId = Guid.Empty;
        }

        /// <summary>
        /// Order fixes element sequence: id, parentId, description, group_id, site_id,
        /// grace_period.
        /// </summary>
        [DataMember(Name = "id", Order = 1, IsRequired = true)]
        public Guid Id { get; set; }

        [DataMember(Name = "parentId", Order = 2, IsRequired = true)]
        public Guid ParentId { get; set; }
        [DataMember(Name = "description", Order = 3, IsRequired = true)]
        public string Description { get; set; }

        [DataMember(Name = "group_id", Order = 4, IsRequired = true)]
        public Guid GroupId { get; set; }

        [DataMember(Name = "site_id", Order = 5, IsRequired = true)]
        public Guid SiteId { get; set; }

        [DataMember(Name = "grace_period", Order = 6, IsRequired = true)]
        public GracePeriodDTO GracePeriod { get; set; }

    }
}
