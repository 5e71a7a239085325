using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A tax scale (table TaxScales).
    /// </summary>
    public class TaxScale
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public string TaxCode { get; set; }
    }
}
