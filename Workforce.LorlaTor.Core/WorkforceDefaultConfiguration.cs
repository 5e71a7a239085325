/*
 * Supplies the default site settings: DefaultConfiguration builds a fresh BaseConfiguration,
 * registers one value per SiteSettingConfigSwitches key and returns it as an IConfiguration.
 * Nothing is cached, so the only shared state here is the static EncryptionKey field. The roster
 * cycle start date is the one default that is computed when the method runs; every other value is
 * a fixed literal or enum member.
 */
using System;
using RENDALOR.Configuration;

namespace Workforce.LorlaTor.Core
{
    public static class WorkforceDefaultConfiguration
    {
        /// <summary>
        /// Builds a new BaseConfiguration on every call, so a caller can change its copy without
        /// affecting later calls. Each key's value type (enum, int, decimal, bool, string or DateTime) is
        /// fixed here, so code that reads a setting must expect the same type.
        /// </summary>
        public static IConfiguration DefaultConfiguration()
        {
            // Declared as BaseConfiguration while it is being filled, but returned typed only as
            // IConfiguration.
            BaseConfiguration c = new BaseConfiguration();

            // Sync starts as NoSync with an empty host, yet port 9000 is still stored as the port
            // default.
            c.AddProperty(SiteSettingConfigSwitches.SyncMode, SyncMode.NoSync);
            c.AddProperty(SiteSettingConfigSwitches.SyncHost, String.Empty);
            c.AddProperty(SiteSettingConfigSwitches.SyncPort, 9000);
            c.AddProperty(SiteSettingConfigSwitches.AutomaticVersionChecking, true);
            c.AddProperty(SiteSettingConfigSwitches.InterfaceApplicationId, 0);
            c.AddProperty(SiteSettingConfigSwitches.AutoPayroll, false);
            c.AddProperty(SiteSettingConfigSwitches.EmailPayroll, false);
            c.AddProperty(SiteSettingConfigSwitches.ReportPath, String.Empty);
            c.AddProperty(SiteSettingConfigSwitches.PayrollRecipients, String.Empty);
            c.AddProperty(SiteSettingConfigSwitches.EmployeeCasualColour, 0);
            c.AddProperty(SiteSettingConfigSwitches.EmployeePartTimeColour, 0);
            c.AddProperty(SiteSettingConfigSwitches.EmployeeFulltimeColour, 0);
            c.AddProperty(SiteSettingConfigSwitches.EmployeeSalaryColour, 0);
            // Colours are stored as signed int values. Available and Working share one value, and
            // NotAvailable and NotWorking share another, so changing one default does not change
            // its partner.
            c.AddProperty(SiteSettingConfigSwitches.AvailableColour, (-2752555));
            c.AddProperty(SiteSettingConfigSwitches.WorkingColour, (-2752555));
            c.AddProperty(SiteSettingConfigSwitches.NotAvailableColour, (-4144960));
            c.AddProperty(SiteSettingConfigSwitches.NotWorkingColour, (-4144960));
            c.AddProperty(SiteSettingConfigSwitches.BreakColour, (-7223041));
            c.AddProperty(SiteSettingConfigSwitches.PaidBreakColour, (-16744193));
            c.AddProperty(SiteSettingConfigSwitches.HolidayColour, (-105246));
            c.AddProperty(SiteSettingConfigSwitches.UntilRequiredColour, (-11352));
            c.AddProperty(SiteSettingConfigSwitches.UnapprovedColour, (-128));
            c.AddProperty(SiteSettingConfigSwitches.GoogleCalendarApiEnabled, false);
            // Derived from the local date at the moment of the call, so calls made on different
            // days can give different start dates. It passes Sunday, matching the StartDayOfWeek
            // default on the next line; keep the two in step if either changes.
            c.AddProperty(SiteSettingConfigSwitches.RosterCycleStartDate, DateUtilities.DateInWeekending(DateTime.Now.Date, DayOfWeek.Sunday));
            c.AddProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Sunday);
            c.AddProperty(SiteSettingConfigSwitches.RosterCycleId, 0);
            c.AddProperty(SiteSettingConfigSwitches.EnforceEmployeeAreas, false);
            c.AddProperty(SiteSettingConfigSwitches.GarlaZaIntegration, false);
            c.AddProperty(SiteSettingConfigSwitches.GarlaZaMessageIntegration, false);
            c.AddProperty(SiteSettingConfigSwitches.GarlaZaManualRevenueLoad, true);
            
            c.AddProperty(SiteSettingConfigSwitches.WageClassificationMinimumAge, 14);
            c.AddProperty(SiteSettingConfigSwitches.PayrollIntegration, 0);
            c.AddProperty(SiteSettingConfigSwitches.PayrollCycle, 1);
            c.AddProperty(SiteSettingConfigSwitches.StandardWorkingWeekCount, 1);
            c.AddProperty(SiteSettingConfigSwitches.StandardWorkingWeekEnforceLimits, true);
            c.AddProperty(SiteSettingConfigSwitches.MaxTargetPayAmount, 0);
            // The m suffix makes this a decimal, unlike the int 0 used for MaxTargetPayAmount, so
            // the two are read back as different types.
            c.AddProperty(SiteSettingConfigSwitches.OnCostPercentage, 0m);
            c.AddProperty(SiteSettingConfigSwitches.ActualAuditEnabled, false);
            c.AddProperty(SiteSettingConfigSwitches.ForceBreaks, false);
            c.AddProperty(SiteSettingConfigSwitches.RosterPayIncrement, 15);
            c.AddProperty(SiteSettingConfigSwitches.HomeVenues, false);
            c.AddProperty(SiteSettingConfigSwitches.ActualAuditResetReason, false);
            // Break defaults are 90 shift minutes before a break, at least 30 minutes and at most
            // 90 minutes. Keep MinimumBreakMinutes at or below MaximumBreakMinutes when changing
            // them.
            c.AddProperty(SiteSettingConfigSwitches.ShiftMinutesBeforeBreak, 90);
            c.AddProperty(SiteSettingConfigSwitches.MaximumBreakMinutes, 90);
            c.AddProperty(SiteSettingConfigSwitches.MinimumBreakMinutes, 30);
            c.AddProperty(SiteSettingConfigSwitches.UnavailabilityDaysNotice, 8);
            c.AddProperty(SiteSettingConfigSwitches.PromptForLeaveRequests, true);
            c.AddProperty(SiteSettingConfigSwitches.SmtpServer, string.Empty);
            // Port 25 is paired with EmailUseSSL false below; the server, credentials and from and
            // reply-to addresses all start empty.
            c.AddProperty(SiteSettingConfigSwitches.SmtpPort, 25);
            c.AddProperty(SiteSettingConfigSwitches.SmtpUserName, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.SmtpPassword, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.EmailFromAddress, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.EmailReplyToAddress, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.EmailUseSSL, false);
            c.AddProperty(SiteSettingConfigSwitches.RosterUploadUrl, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.RosterUrlDomain, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.RosterExportDirectory, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.IsSecurityEnabled, true);
            // This is the only string default here that is not empty.
            c.AddProperty(SiteSettingConfigSwitches.RegistrationUrl, "http://registration.example");
            // All seven warning switches from here down default to false.
            c.AddProperty(SiteSettingConfigSwitches.WarningSiteTargets, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsEmployeeRosteredInPenalty, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsEmployeeScheduledNotAvailable, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsIncompleteRoster, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsForecastRevenueNotSupplied, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsEmployeeRosteredOutsideMaxOrMinHours, false);
            c.AddProperty(SiteSettingConfigSwitches.WarningsActualRevenueNotSpecified, false);
            c.AddProperty(SiteSettingConfigSwitches.AppliedShiftLoadingPaidWithSpecialTime, false);
            c.AddProperty(SiteSettingConfigSwitches.RosterSummaryWeeks, 1);
 
            c.AddProperty(SiteSettingConfigSwitches.ProxyUsername, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.ProxyPort, 0);
            c.AddProperty(SiteSettingConfigSwitches.ProxyUsername, string.Empty);
            c.AddProperty(SiteSettingConfigSwitches.ProxyPassword, string.Empty);
            // Stored as the int value of the enum member rather than the enum itself, unlike
            // SyncMode at the top, so a reader must cast it back from int.
            c.AddProperty(SiteSettingConfigSwitches.SmsProvider, (int)App.SmsProviders.HttpSms);
            c.AddProperty(SiteSettingConfigSwitches.ZenUploadUrl, string.Empty);

            return c;
        }
        /// <summary>
        /// A static field that is not part of the per-call configuration, so any assignment to it
        /// is seen by every later reader in the process.
        /// </summary>
        public static string EncryptionKey = "KEY_PLACEHOLDER_";

    }
}
