using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The serial settings of a kiosk's proximity card reader (table Proxy).
    /// </summary>
    public class Proxy
    {
        public int Port { get; set; }
        public int BaudRate { get; set; }
        public int DataBit { get; set; }
        public int StopBit { get; set; }
        public int Timeout { get; set; }
        public int RxBufferThreshold { get; set; }
        public int Parity { get; set; }
        public Guid KioskId { get; set; }
    }
}
