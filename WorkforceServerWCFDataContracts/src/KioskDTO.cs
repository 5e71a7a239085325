namespace WorkforceServer.WCF.DataContracts
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Kiosk Data Transfer Object
    /// </summary>
    [DataContractAttribute(Name = "Kiosk", Namespace = "")]
    public class KioskDTO
    {
        /// <summary>
        /// Gets or sets the id
        /// </summary>
        [DataMemberAttribute(Name = "Id", Order = 1)]
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the Name of the Kiosk
        /// </summary>
        [DataMemberAttribute(Name = "Name", Order = 2)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the Description of the Kiosk
        /// </summary>
        [DataMemberAttribute(Name = "Description", Order = 3)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to Display a Summary screen that
        /// includes the Employee's schedule for that day
        /// </summary>
        [DataMemberAttribute(Name = "DisplaySummaryScreen", Order = 4)]
        public bool DisplaySummaryScreen { get; set; }

        /// <summary>
        /// Gets or sets the Admin Pin used for any administration task needed
        /// </summary>
        [DataMemberAttribute(Name = "AdminPIN", Order = 5)]
        public string AdminPIN { get; set; }
                
        /// <summary>
        /// Gets or sets a value indicating whether Adjust Activities is enabled for the Kiosk
        /// </summary>
        [DataMemberAttribute(Name = "AdjustActivities", Order = 6)]
        public bool AdjustActivities { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether unread messages are automatically loaded
        /// when the kiosk opens
        /// </summary>
        [DataMemberAttribute(Name = "AutoViewUnreadMessages", Order = 7)]
        public bool AutoViewUnreadMessages { get; set; }

        /// <summary>
        /// Gets or sets the device type this kiosk is configured for
        /// </summary>
        [DataMemberAttribute(Name = "DeviceType", Order = 8)]
        public DeviceTypeDTO DeviceType { get; set; }

        /// <summary>
        /// Gets or sets the Fingerprint Reader the kiosk connected to
        /// </summary>
        [DataMemberAttribute(Name = "FingerprintReader", Order = 9)]
        public UareUDTO FingerprintReader { get; set; }

        /// <summary>
        /// Gets or sets the Proxy Reader the kiosk has.
        /// </summary>
        [DataMemberAttribute(Name = "ProxyReader", Order = 10)]
        public ProxyDTO ProxyReader { get; set; }

        /// <summary>
        /// Gets or Sets the Site of Area this Kiosk is associated with
        /// </summary>
        [DataMemberAttribute(Name = "Site", Order = 11)]
        public AreaDataContract Site { get; set; }

        /// <summary>
        /// Gets or sets the inactivity time before falling asleep
        /// </summary>
        [DataMemberAttribute(Name = "TimeOut", Order = 12)]
        public int TimeOut { get; set; }

        /// <summary>
        /// Gets or sets the configured Paper Size
        /// </summary>
        [DataMemberAttribute(Name = "PaperSize", Order = 13)]
        public int PaperSize { get; set; }

        /// <summary>
        /// Gets or sets the Collection of Kiosk Areas
        /// </summary>
        [DataMemberAttribute(Name = "KioskAreas", Order = 14)]
        public List<AreaDataContract> KioskAreas { get; set; }

        /// <summary>
        /// Gets or sets whether availability functions are enabled
        /// </summary>
        [DataMemberAttribute(Name = "EnableAvailabilityFunctions", Order = 15)]
        public bool EnableAvailabilityFunctions { get; set; }

        /// <summary>
        /// Gets or sets whether a kiosk can be minimised
        /// </summary>
        [DataMemberAttribute(Name = "AllowMinimise", Order = 16)]
        public bool AllowMinimise { get; set; }

        /// <summary>
        /// Gets or sets the date and time of the last poll to the WCF service
        /// </summary>
        [DataMemberAttribute(Name = "LastPoll", Order = 17)]
        public string LastPoll { get; set; }

        /// <summary>
        /// Gets or sets whether or not to print roster details after a successful break in/out.
        /// </summary>
        [DataMemberAttribute(Name = "PrintSchedules", Order = 18)]
        public bool PrintSchedules { get; set; }

        /// <summary>
        /// Gets or sets whether or not to print the actual clock-in/clock-out time after a messages appears.
        /// </summary>
        [DataMemberAttribute(Name = "PrintActuals", Order = 19)]
        public bool PrintActuals { get; set; }

        /// <summary>
        /// Gets or sets the PromptBreakTypes
        /// </summary>
        [DataMemberAttribute(Name = "PromptBreakType", Order = 20)]
        public bool PromptBreakTypes { get; set; }
    }
}
