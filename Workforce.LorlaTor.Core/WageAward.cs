using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A wage award (table WageAward).
    /// </summary>
    public class WageAward
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
    }
}
