using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The settings of a kiosk's U.are.U fingerprint reader (table UareU).
    /// </summary>
    public class UareU
    {
        public Guid Id { get; set; }
        public int Far { get; set; }
        public int Threshold { get; set; }
        public int MinutiaCount { get; set; }
        public Guid KioskId { get; set; }
        public int ImageDpi { get; set; }
    }
}
