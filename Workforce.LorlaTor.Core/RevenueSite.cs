using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A site as the revenue system numbers it.
    /// </summary>
    public class RevenueSite
    {
        public int SiteId { get; set; }
        public Guid Id { get; set; }
        public string Description { get; set; }
    }
}
