using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A row of the Area table: a group (its own GroupId), a site or an area within a site.
    /// SuperAreaId and SiteId are Guid.Empty where the column is NULL. AreaStartOfDay and
    /// AreaEndOfDay are the trading day of its site target (start and start plus operational minutes).
    /// </summary>
    public class Area : ICloneable
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public AreaType AreaType { get; set; }
        public Guid SuperAreaId { get; set; }
        public Guid SiteId { get; set; }
        public Guid GroupId { get; set; }
        public ProvisionType ProvisionType { get; set; }
        public GracePeriod GracePeriod { get; set; }
        public DateTime AreaStartOfDay { get; set; }
        public DateTime AreaEndOfDay { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString()
        {
            return Description;
        }
    }
}
