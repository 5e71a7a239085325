/*
 * Defines a target database schema as a subclass of the comparator's Database type. Constructing
 * an instance runs Refresh, which calls one method per table in a fixed sequence to fill the table
 * list, so the object is complete before anything reads it. The schema's identity and target
 * version come from two fixed overrides. TemplateVersion is a separate static number that needs no
 * instance. ExtractResources passes its work to a plugin object.
 */
using System;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema : RENDALOR.Database.Comparator.Core.Database
    {
        /// <summary>
        /// Builds the whole target definition on construction, so a new instance is ready to
        /// compare with an installed database.
        /// </summary>
        public WorkforceDbSchema()
        {
            // The base Database constructor runs before this body, so Refresh works on whatever
            // state the base class has already set up.
            Refresh();
        }

        /// <summary>
        /// Fixed identifier of this schema; it must stay the same across releases.
        /// </summary>
        public override Guid SchemaGuid()
        {
            // A new Guid is parsed from the same literal on every call. Guid compares by value, so
            // each returned instance equals the others.
            return new Guid("BFF2F0D7-66FE-4c3b-BAD2-AEF55DA3FF06");
        }

        /// <summary>
        /// Target schema version; raise it whenever a table definition here changes.
        /// </summary>
        public override Version SchemaVersion()
        {
            return new Version("7.5.0.11");
        }

        /// <summary>
        /// This value is static and fixed, so callers can read it without constructing the schema
        /// and running Refresh. Nothing in this class ties it to SchemaVersion.
        /// </summary>
        public static int TemplateVersion
        {
            get { return 41; }
        }

        public override void ExtractResources()
        {
            // A fresh ResourceExtraction is created on each call, and nothing from it is stored on
            // this schema.
            var extraction = new Plugins.ResourceExtraction();
            // The argument passed to Execute is null, and any result is not kept.
            extraction.Execute(null);
        }

        /// <summary>
        /// Each call appends a table to Tables, so calling this twice on one instance adds every
        /// table a second time.
        /// </summary>
        public void Refresh()
        {
            // Nothing here catches exceptions. If one table method throws, the tables added before
            // it stay in Tables. When that happens during construction, the exception leaves the
            // constructor and no instance is returned to the caller.
            AppHelpGrid();
            ApplicationString();
            AppReport();
            AppScripts();
            AppVersion();
            Area();
            AreaEmployeeType();
            AreaHourlyWages();
            AreaRevenueStreams();
            AuditTAAdjustments();
            AxezeFaceId();
            Auction();
            BreakTimeSetup();
            BreakTimeSetupDetails();
            CalendarBlockedRequestRange();
            CalendarEmployee();
            CalendarPublic();
            Calendar();
            Code();
            Config();
            DayType();
            DeviceType();
            Employee();
            EmployeeAreas();
            EmployeeAvailability();
            EmployeeCard();
            EmployeeClassificationDefault();
            EmployeeEmployeeType();
            EmployeeFP();
            EmployeeLeaveBalance();
            EmployeeLeaveBalanceAuditLog();
            EmployeeLeaveRequest();
            EmployeeLeaveEntitlement();
            EmployeeLeaveAuditLog();
            EmployeeMessageRecipients();
            EmployeeMessages();
            EmployeePenalty();
            EmployeeStandardWeek();
            EmployeeType();
            EmployeeTypePenalty();
            EmployeeVisa();
            Fin_tmpPenCalcDate();
            Fingerprints();
            GracePeriod();
            HourlyRevenue();
            ifApplications();
            ifDepartments();
            ifEmployees();
            ifIPayEntitlements();
            ifIPayImport();
            ifIPayItemCategories();
            ifIPayPayPeriods();
            ifIPayRevenue();
            ifIPaySummary();
            ifLocations();
            ifPointOfSaleUser();
            ifRevenueGroup();
            ifRevenueLocation();
            ifRevenueSite();
            ItemCode();
            ItemCodeLink();
            XeroEmployee();
            TrackingCategory();
            TrackingCategoryOption();
            Images();
            InterfaceType();
            InterfaceRun();
            InterfaceAudit();
            // These four calls share a prefix but are still separate steps. Each one adds its own
            // entry in the position shown.
            KibanaSync();
            KibanaSyncConfig();
            KibanaSyncIdent();
            KibanaSyncTables();
            KioskArea();
            KioskParam();
            Note();
            SystemNote();
            AreaNote();
            EmployeeNote();
            RosterDetailNote();
            RevenueNote();
            LeaveBalanceActivity();
            LeaveEntitlement();
            LeaveEntitlementApplicableHours();
            LeaveEntitlementLeaveTypes();
            PayItemType();
            PayrollActivity();
            PayrollNotes();
            Penalty();
            PenaltyType();
            PenaltyWageAward();
            Pivot();
            PivotRev();
            Proxy();
            Revenue();
            RevenueFcastDefault();
            RevenueForecastHourlyConfig();
            RevenueForecastDailyConfig();
            RevenueForecastSiteLink();
            RevenueStream();
            ReportBatch();
            ReportBatchDetail();
            Roster();
            RosterDetail();
            RosterExport();
            RosterSundry();
            ServiceAuthentication();
            SecUser();
            SecUserDepartment();
            SecUserNotification();
            SecUserGroup();
            SecUserPasswordHistory();
            SiteTarget();
            SyncInfo();
            TAAuditLog();
            TACheckDetails();
            TARosterDetail();
            TaxScales();
            UareU();
            WageAward();
            WageEasyAward();
            WageRate();
            WageRateDetail();
            WarningMaster();
            WeeklyStatus();
            WFMCConfig();
            WorkingHours();
            WorkingHoursDetail();
            WorkingHoursCategories();
            WorkingHoursLimits();
            // Order here is only the order tables are added to Tables.
            WorkType();
        }
    }
}
