namespace WorkforceUpgrade.DLL.Plugins.DataObjects
{
    /// <summary>
    /// Bit numbers in a security group's 128-byte access key (bit n = byte n / 8, bit n % 8).
    /// Bits 0 to 11 are the legacy rights, in the order of the legacy SecUserGroup columns; the
    /// others are the numbers of WorkforceManagement's WorkforcePermissionDictionary (an item's or group's own
    /// number grants all of it).
    /// </summary>
    public enum SecurityFlag
    {
        ViewRosterEditor = 0,
        ManageSecurity = 1,
        ManageSystemStructure = 2,
        ManageFinancials = 3,
        ViewRosterFinancials = 4,
        CreateNewRosters = 5,
        CreateNewShifts = 6,
        CreateNewTemplates = 7,
        SourceNew = 8,
        SourceShift = 9,
        SourceTemplate = 10,
        SourceExisting = 11,
        EmployeeEntitlements = 23,
        PayrollGroupAll = 42,
        PayrollWeeklyFinancialsView = 43,
        PayrollWeeklyFinancialsExecute = 44,
        PayrollWeeklyFinancialsAll = 45,
        Interfaces = 46,
        NewRosterEditorView = 51,
        SystemCodes = 64,
        OverideEntitlements = 69,
        PenaltyAllowanceSetup = 74,
        LeaveSettings = 79,
        Kiosks = 84,
        RecurringAllowancesDeductions = 89,
        Security = 94,
        WorkingHours = 99,
        DatabaseUpgrade = 100,
        Registration = 103,
        SiteSettings = 106,
        ReportWeeklyRevenue = 121,
        ReportUnionFeeSummary = 123,
        ReportRosterCostSummary = 124,
        ReportRosterCostStatus = 125,
        ReportEmployeePay = 126,
        ReportEmployeeGrossToNet = 127,
        ReportEmployeeDetails = 128,
        ReportWageAnalysisSummary = 132,
        Departments = 138,
        RevenueEntry = 141,
        PayrollSummary = 144,
        DatabaseBackup = 145,
        WageCategories = 165,
        EmployeeTypes = 170,
        RevenueStreams = 175,
        WageAwards = 181,
        WorkingHoursCategories = 187,
        PayrollItemCodes = 193,
        KioskGroupAll = 215
    }
}
