using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A kind of kiosk device (table DeviceType).
    /// </summary>
    public class DeviceType
    {
        public int Id { get; set; }
        public string Description { get; set; }
    }
}
