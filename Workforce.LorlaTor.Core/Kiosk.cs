/*
 * A data holder for one kiosk's settings: flags and limits, the device and its two readers, its
 * site and the areas it serves. All are settable without checks.
 */
using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A time and attendance kiosk of a site, with its readers and the areas it serves.
    /// </summary>
    public class Kiosk
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool DisplaySummaryScreen { get; set; }
        public string AdminPIN { get; set; }
        public bool AdjustActivities { get; set; }
        public bool AutoViewUnreadMessages { get; set; }
        public DeviceType DeviceType { get; set; }
        public UareU FingerprintReader { get; set; }
        public Proxy ProxyReader { get; set; }
        public Area Site { get; set; }
        public int TimeOut { get; set; }
        public int PaperSize { get; set; }
        /// <summary>
        /// Null until set. Site is a single Area, and this list is separate from it.
        /// </summary>
        public List<Area> KioskAreas { get; set; }
        public bool EnableAvailabilityFunctions { get; set; }
        public bool AllowMinimise { get; set; }
        /// <summary>
        /// Non-nullable, so a kiosk whose poll time was never set reads DateTime.MinValue.
        /// </summary>
        public DateTime LastPoll { get; set; }
        public bool PrintSchedules { get; set; }
        public bool PrintActuals { get; set; }
        public bool PromptBreakTypes { get; set; }
    }
}
