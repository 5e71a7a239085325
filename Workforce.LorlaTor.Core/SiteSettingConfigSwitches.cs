/*
 * Names the ConfigKey strings under which site settings are stored and looked up. Every value
 * outside the warning block equals its constant name. The warning values carry a "Warning."
 * prefix, and several use wording that differs from their constant names. The constants are listed
 * in ordinal order of their names.
 */
namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The keys of the site settings in the Config table (ConfigKey). The warning keys are the
    /// ones that WorkforceUpgradeDLL's WarningConfigConverterPlugin writes; the others are named as they read.
    /// </summary>
    public static class SiteSettingConfigSwitches
    {
        /// <summary>
        /// Being const, each value is compiled into every assembly that uses it, so a new value
        /// takes effect there only after those assemblies are rebuilt; a new value also no longer
        /// matches settings already stored under the old key.
        /// </summary>
        public const string ActualAuditEnabled = "ActualAuditEnabled";
        public const string ActualAuditResetReason = "ActualAuditResetReason";
        public const string AppliedShiftLoadingPaidWithSpecialTime = "AppliedShiftLoadingPaidWithSpecialTime";
        public const string AutoPayroll = "AutoPayroll";
        public const string AutomaticVersionChecking = "AutomaticVersionChecking";
        public const string AvailableColour = "AvailableColour";
        public const string BreakColour = "BreakColour";
        public const string EmailFromAddress = "EmailFromAddress";
        public const string EmailPayroll = "EmailPayroll";
        public const string EmailReplyToAddress = "EmailReplyToAddress";
        public const string EmailUseSSL = "EmailUseSSL";
        /// <summary>
        /// The values keep the names' spelling as it is, Fulltime beside PartTime included;
        /// changing the text changes the key that is read and written.
        /// </summary>
        public const string EmployeeCasualColour = "EmployeeCasualColour";
        public const string EmployeeFulltimeColour = "EmployeeFulltimeColour";
        public const string EmployeePartTimeColour = "EmployeePartTimeColour";
        public const string EmployeeSalaryColour = "EmployeeSalaryColour";
        public const string EnforceEmployeeAreas = "EnforceEmployeeAreas";
        public const string ForceBreaks = "ForceBreaks";
        public const string GarlaZaIntegration = "GarlaZaIntegration";
        public const string GarlaZaManualRevenueLoad = "GarlaZaManualRevenueLoad";
        public const string GarlaZaMessageIntegration = "GarlaZaMessageIntegration";
        public const string GoogleCalendarApiEnabled = "GoogleCalendarApiEnabled";
        public const string GroupId = "GroupId";
        public const string HolidayColour = "HolidayColour";
        public const string HomeVenues = "HomeVenues";
        public const string HourlyRevenueImportBySalesFacts = "HourlyRevenueImportBySalesFacts";
        public const string InterfaceApplicationId = "InterfaceApplicationId";
        public const string IsSecurityEnabled = "IsSecurityEnabled";
        /// <summary>
        /// MaxTargetPayAmount shortens Max while MaximumBreakMinutes spells it out; each key must
        /// be written exactly as given here.
        /// </summary>
        public const string MaxTargetPayAmount = "MaxTargetPayAmount";
        public const string MaximumBreakMinutes = "MaximumBreakMinutes";
        public const string MinimumBreakMinutes = "MinimumBreakMinutes";
        public const string NotAvailableColour = "NotAvailableColour";
        public const string NotWorkingColour = "NotWorkingColour";
        public const string OnCostPercentage = "OnCostPercentage";
        public const string PaidBreakColour = "PaidBreakColour";
        public const string PayrollCycle = "PayrollCycle";
        public const string PayrollIntegration = "PayrollIntegration";
        public const string PayrollRecipients = "PayrollRecipients";
        public const string PromptForLeaveRequests = "PromptForLeaveRequests";
        /// <summary>
        /// These four keys are separate from the Proxy class in this namespace, which holds a kiosk
        /// card reader's serial settings rather than a host, port, user name and password.
        /// </summary>
        public const string ProxyHost = "ProxyHost";
        public const string ProxyPassword = "ProxyPassword";
        public const string ProxyPort = "ProxyPort";
        public const string ProxyUsername = "ProxyUsername";
        public const string RegistrationUrl = "RegistrationUrl";
        public const string ReportPath = "ReportPath";
        public const string RevenueImportStart = "RevenueImportStart";
        public const string RosterCycleId = "RosterCycleId";
        public const string RosterCycleStartDate = "RosterCycleStartDate";
        public const string RosterExportDirectory = "RosterExportDirectory";
        public const string RosterPayIncrement = "RosterPayIncrement";
        public const string RosterSummaryWeeks = "RosterSummaryWeeks";
        public const string RosterUploadUrl = "RosterUploadUrl";
        public const string RosterUrlDomain = "RosterUrlDomain";
        public const string ShiftMinutesBeforeBreak = "ShiftMinutesBeforeBreak";
        public const string SmsDomain = "SmsDomain";
        public const string SmsPassword = "SmsPassword";
        public const string SmsProvider = "SmsProvider";
        public const string SmtpPassword = "SmtpPassword";
        public const string SmtpPort = "SmtpPort";
        public const string SmtpServer = "SmtpServer";
        public const string SmtpUserName = "SmtpUserName";
        public const string StandardWorkingWeekCount = "StandardWorkingWeekCount";
        public const string StandardWorkingWeekEnforceLimits = "StandardWorkingWeekEnforceLimits";
        public const string StartDayOfWeek = "StartDayOfWeek";
        public const string SyncHost = "SyncHost";
        public const string SyncMode = "SyncMode";
        public const string SyncPort = "SyncPort";
        public const string SyncStart = "SyncStart";
        public const string UnapprovedColour = "UnapprovedColour";
        public const string UnavailabilityDaysNotice = "UnavailabilityDaysNotice";
        public const string UntilRequiredColour = "UntilRequiredColour";
        public const string WageClassificationMinimumAge = "WageClassificationMinimumAge";
        /// <summary>
        /// The warning keys start here. Each value has the "Warning." prefix, and every constant
        /// name in the block starts with Warnings except this one, which starts with Warning.
        /// </summary>
        public const string WarningSiteTargets = "Warning.SiteTargets";
        public const string WarningsActualRevenueNotSpecified = "Warning.ActualRevenueNotSpecified";
        public const string WarningsEmployeeRosteredInPenalty = "Warning.EmployeeRosteredInPenalty";
        /// <summary>
        /// Name and value differ: the stored key is Warning.EmployeeHoursOutsideMinMax, so
        /// searching stored settings for the constant's wording will not find it.
        /// </summary>
        public const string WarningsEmployeeRosteredOutsideMaxOrMinHours = "Warning.EmployeeHoursOutsideMinMax";
        /// <summary>
        /// Likewise the stored key is Warning.EmployeeAvailability, with no form of
        /// ScheduledNotAvailable in it.
        /// </summary>
        public const string WarningsEmployeeScheduledNotAvailable = "Warning.EmployeeAvailability";
        public const string WarningsForecastRevenueNotSupplied = "Warning.ForecastRevenueNotSupplied";
        public const string WarningsIncompleteRoster = "Warning.IncompleteRoster";
        /// <summary>
        /// After the warning block, the values again equal their constant names.
        /// </summary>
        public const string WorkingColour = "WorkingColour";
        public const string ZenGlobalSerialNumber = "ZenGlobalSerialNumber";
        public const string ZenGlobalSiteNumber = "ZenGlobalSiteNumber";
        public const string ZenSmsUrl = "ZenSmsUrl";
        public const string ZenUploadUrl = "ZenUploadUrl";
    }
}
