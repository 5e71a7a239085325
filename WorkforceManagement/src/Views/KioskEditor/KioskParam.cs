/*
 * Holds kiosk configuration as a flat set of read/write properties, each backed by a private
 * field, with no validation or change notification. The Category, Description, TypeConverter and
 * ReadOnly attributes from System.ComponentModel are metadata for a designer surface such as a
 * PropertyGrid. Such a grid groups properties by category, shows the description text and uses the
 * named converters for the marked string settings. The constructor is the only place defaults are
 * assigned, and callers can then read or overwrite any property in any order.
 */
using System;
using System.Linq;
using System.ComponentModel;

namespace WorkforceManagement.Views.KioskEditor
{
    /// <summary>
    /// Internal, so only code in the same assembly can create or edit it; it declares no equality,
    /// copy or persistence logic of its own.
    /// </summary>
    internal class KioskParam
    {
        #region Constructor

        /// <summary>
        /// Sets the starting values for a new kiosk. Strings start as empty text or a named choice
        /// rather than null, so readers need no null checks unless a caller later assigns null.
        /// PrintSchedules, PrintActuals, AdjustActivities and PromptForBreakType are not assigned
        /// here and therefore start at false, the default for bool fields.
        /// </summary>
        public KioskParam()
        {
            // The string is stored as given; the setter does not check it against any values
            // DeviceTypeConverter may offer.
            this.DeviceType = "None";
            this.DisplaySummaryScreen = false;
            this.AutoViewUnreadMessages = true;
            // No unit or range is enforced here or in the setter, so zero or negative timeouts are
            // stored unchanged.
            this.ScreenSaverTimeout = 60;
            this.AdminPIN = string.Empty;
            // The fingerprint reader values FAR, Threshold, ImageDPI and MinutiaCount are plain
            // ints stored unchanged, with no range check in this class.
            this.FAR = 2;
            this.Threshold = 47;
            this.ImageDPI = 500;
            this.MinutiaCount = 10;
            this.PaperSize = 80;
            this.GenericText = false;
            this.IPAddress = string.Empty;
            this.ExternalReferenceCode = string.Empty;
            this.ConnectionType = "None";
            this.EnableAvailabilityFunctions = true;
            this.EnableOngoingAvailabilityFunctions = true;
            this.AllowMinimise = false;
            // Serial settings are held as strings, for example "9600" and "8", rather than
            // numbers, so whatever opens the port must parse them; the setters accept any text.
            this.ProxyBaudRate = "9600";
            // ProxyBufferThreshold is marked ReadOnly below, so a property grid shows 12 without
            // letting the user edit it, but code can still change it through the public setter.
            this.ProxyBufferThreshold = 12;
            this.ProxyDataBit = "8";
            this.ProxyParity = "None";
            this.ProxyPort = "COM1";
            this.ProxyStopBit = "1";
            this.ProxyTimeout = 60;
            this.BreakTakenPrompt = false;
            this.EarlyStartPrompt = false;
            this.LateFinishPrompt = false;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Category groups this with the other "General" settings in a property grid and
        /// Description supplies its help text; every attributed property below follows the same
        /// pattern.
        /// </summary>
        [Category("General")]
        [Description("Allows the screen to be closed, resized, minimised or maximised")]
        public bool AllowMinimise
        {
            get { return this.allowMinimise; }
            set { this.allowMinimise = value; }
        }

        [Category("General")]
        [Description("Allows scheduled times to be printed from the kiosk")]
        public bool PrintSchedules
        {
            get { return this.printSchedules; }
            set { this.printSchedules = value; }
        }

        [Category("General")]
        [Description("Allows actual worked times to be printed from the kiosk")]
        public bool PrintActuals
        {
            get { return this.printActuals; }
            set { this.printActuals = value; }
        }

        [Category("General")]
        [Description("Enable or disable the ability for the employee to configure ongoing availability from the kiosk.")]
        public bool EnableOngoingAvailabilityFunctions
        {
            get { return this.enableOngoingAvailabilityFunctions; }
            set { this.enableOngoingAvailabilityFunctions = value; }
        }

        [Category("General")]
        [Description("Allows employees to enter availability and leave requests from the kiosk")]
        public bool EnableAvailabilityFunctions
        {
            get { return this.enableAvailabilityFunctions; }
            set { this.enableAvailabilityFunctions = value; }
        }

        [Category("General")]
        [Description("Automatically view unread messages before selecting activity")]
        public bool AutoViewUnreadMessages
        {
            get { return this.autoViewUnreadMessages; }
            set { this.autoViewUnreadMessages = value; }
        }

        [Category("General")]
        [Description("Display summary screen")]
        public bool DisplaySummaryScreen
        {
            get { return this.displaySummaryScreen; }
            set { this.displaySummaryScreen = value; }
        }

        [Category("General")]
        [Description("Screen saver timeout")]
        public int ScreenSaverTimeout
        {
            get { return this.screenSaverTimeout; }
            set { this.screenSaverTimeout = value; }
        }

        /// <summary>
        /// TypeConverter points the designer at DeviceTypeConverter for converting and presenting
        /// this string; assignments from code still accept any string.
        /// </summary>
        [Category("General")]
        [Description("Select the input device type")]
        [TypeConverter(typeof(DeviceTypeConverter))]
        public String DeviceType
        {
            get { return this.deviceType; }
            set { this.deviceType = value; }
        }

        [Category("Printer")]
        [Description("Paper Size")]
        public int PaperSize
        {
            get { return this.paperSize; }
            set { this.paperSize = value; }
        }

        [Category("Printer")]
        [Description("Is generic text printer")]
        public bool GenericText
        {
            get { return this.genericText; }
            set { this.genericText = value; }
        }

        [Category("Security")]
        [Description("Admin PIN")]
        public String AdminPIN
        {
            get { return this.adminPIN; }
            set { this.adminPIN = value; }
        }

        [Category("U are U Finger Print Reader Settings")]
        [Description("FAR")]
        public int FAR
        {
            get { return this.far; }
            set { this.far = value; }
        }

        [Category("U are U Finger Print Reader Settings")]
        [Description("Threshold")]
        public int Threshold
        {
            get { return this.threshold; }
            set { this.threshold = value; }
        }

        [Category("U are U Finger Print Reader Settings")]
        [Description("ImageDPI")]
        public int ImageDPI
        {
            get { return this.imageDPI; }
            set { this.imageDPI = value; }
        }

        [Category("U are U Finger Print Reader Settings")]
        [Description("MinutiaCount")]
        public int MinutiaCount
        {
            get { return this.minutiaCount; }
            set { this.minutiaCount = value; }
        }

        /// <summary>
        /// AdjustActivities has no Category or Description, so a PropertyGrid places it in its
        /// default "Misc" category without help text; it starts as false.
        /// </summary>
        public bool AdjustActivities
        {
            get { return this.adjustActivities; }
            set { this.adjustActivities = value; }
        }

        [Category("External Settings")]
        [Description("Device IP Address")]
        public string IPAddress
        {
            get { return this.iPAddress; }
            set { this.iPAddress = value; }
        }

        [Category("External Settings")]
        [Description("Third Party ID or Reference Code")]
        public string ExternalReferenceCode
        {
            get { return this.externalReferenceCode; }
            set { this.externalReferenceCode = value; }
        }

        [Category("External Settings")]
        [Description("How the Third Party Component Connects to the Kiosk")]
        [TypeConverter(typeof(ConnectionTypeConverter))]
        public string ConnectionType
        {
            get { return this.connectionType; }
            set { this.connectionType = value; }
        }

        [Category("Proxy Reader Settings")]
        [Description("COM Port of the Proxy Reader")]
        [TypeConverter(typeof(PortNumberConverter))]
        public string ProxyPort
        {
            get { return this.proxyPort; }
            set { this.proxyPort = value; }
        }

        [Category("Proxy Reader Settings")]
        [Description("Baud Rate of the Proxy Reader")]
        [TypeConverter(typeof(BaudRateConverter))]
        public string ProxyBaudRate
        {
            get { return this.proxyBaudRate; }
            set { this.proxyBaudRate = value; }
        }

        [Category("Proxy Reader Settings")]
        [Description("Data Bit of the Proxy Reader")]
        [TypeConverter(typeof(DataBitConverter))]
        public string ProxyDataBit
        {
            get { return this.proxyDataBit; }
            set { this.proxyDataBit = value; }
        }

        [Category("Proxy Reader Settings")]
        [Description("Stop Bit of the Proxy Reader")]
        [TypeConverter(typeof(StopBitConverter))]
        public string ProxyStopBit
        {
            get { return this.proxyStopBit; }
            set { this.proxyStopBit = value; }
        }

        [Category("Proxy Reader Settings")]
        [Description("Timeout of the Proxy Reader")]
        public int ProxyTimeout
        {
            get { return this.proxyTimeout; }
            set { this.proxyTimeout = value; }
        }

        /// <summary>
        /// ReadOnly(true) only affects editing in the designer; assignments from code, including
        /// the constructor's value of 12, still go through.
        /// </summary>
        [Category("Proxy Reader Settings")]
        [Description("RX Buffer Threshold of the Proxy Reader")]
        [ReadOnly(true)]
        public int ProxyBufferThreshold
        {
            get { return this.proxyBufferThreshold; }
            set { this.proxyBufferThreshold = value; }
        }

        /// <summary>
        /// Unlike the other proxy serial settings, ProxyParity has no TypeConverter attribute, so
        /// the designer edits it with its default string handling.
        /// </summary>
        [Category("Proxy Reader Settings")]
        [Description("Parity of the Proxy Reader")]
        public string ProxyParity
        {
            get { return this.proxyParity; }
            set { this.proxyParity = value; }
        }


        [Category("Clock Time Validations")]
        [Description("Early Start Prompt")]
        public bool EarlyStartPrompt
        {
            // The three clock time prompt flags all start false from the constructor, so these
            // validation prompts are off until a caller enables them.
            get { return earlyStartPrompt; }
            set { earlyStartPrompt = value; }
        }

        [Category("Clock Time Validations")]
        [Description("Late Finish Prompt")]
        public bool LateFinishPrompt
        {
            get { return lateFinishPrompt; }
            set { lateFinishPrompt = value; }
        }

        [Category("Clock Time Validations")]
        [Description("Break Taken Prompt")]
        public bool BreakTakenPrompt
        {
            get { return breakTakenPrompt; }
            set { breakTakenPrompt = value; }
        }

        /// <summary>
        /// PromptForBreakType sits in the "General" category rather than with the clock time
        /// prompts, and unlike BreakTakenPrompt it is not set in the constructor, relying on the
        /// bool default of false.
        /// </summary>
        [Category("General")]
        [Description("Prompt for Paid/Unpaid break type.")]
        public bool PromptForBreakType
        {
            get { return this.promptForBreakType; }
            set { this.promptForBreakType = value; }
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Each field backs exactly one property; the constructor writes them only through those
        /// properties.
        /// </summary>
        private bool allowMinimise;
        private bool printSchedules;
        private bool printActuals;
        private bool enableOngoingAvailabilityFunctions;
        private bool enableAvailabilityFunctions;
        private bool autoViewUnreadMessages;
        private bool displaySummaryScreen;
        private int screenSaverTimeout;
        private String deviceType;
        private String adminPIN;
        private int paperSize;
        private bool genericText;
        private int far;
        private int threshold;
        private int imageDPI;
        private int minutiaCount;
        private bool adjustActivities;
        private string iPAddress;
        private string externalReferenceCode;
        private string connectionType;
        private string proxyPort;
        private string proxyBaudRate;
        private string proxyDataBit;
        private string proxyStopBit;
        private int proxyTimeout;
        private int proxyBufferThreshold;
        private string proxyParity;
        private bool earlyStartPrompt;
        private bool lateFinishPrompt;
        private bool breakTakenPrompt;
        private bool promptForBreakType;
        #endregion
    }
}
