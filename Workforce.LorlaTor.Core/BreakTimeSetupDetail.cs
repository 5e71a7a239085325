using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// One break of a break time setup (table BreakTimeSetupDetails).
    /// </summary>
    public class BreakTimeSetupDetail
    {
        public Guid Id { get; set; }
        public int BreakNumber { get; set; }
        public bool IsEnabled { get; set; }
        public int MinutesWorked { get; set; }
        public bool IsFromStartOfDay { get; set; }
        public int Entitlement { get; set; }
        public bool IsPaid { get; set; }
        public int DefaultMintuesAfterRestart { get; set; }
    }
}
