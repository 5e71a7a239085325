using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A break time setup (table BreakTimeSetup) and its numbered breaks.
    /// </summary>
    public class BreakTimeSetup
    {
        public Guid Id { get; set; }
        public string Description { get; set; }
        public List<BreakTimeSetupDetail> Details { get; set; }
    }
}
