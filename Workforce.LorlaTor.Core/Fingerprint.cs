using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An enrolled fingerprint of an employee (table Fingerprints); Features holds the reader's template.
    /// </summary>
    public class Fingerprint
    {
        public Guid Id { get; set; }
        public byte[] Features { get; set; }
        public int FingerId { get; set; }
        public int FingerMask { get; set; }
    }
}
