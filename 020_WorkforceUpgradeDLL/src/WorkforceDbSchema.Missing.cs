using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL
{
    /// <summary>
    /// The tables Refresh() names that no other file defines, each with its key column; Penalty,
    /// PenaltyType, SecUser and SecUserGroup also hold the columns the upgrade plug-ins read and write.
    /// </summary>
    public partial class WorkforceDbSchema
    {
        private void ifIPayImport()
        {
            DbTable tbl = new DbTable() { TableName = "ifIPayImport" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifIPayItemCategories()
        {
            DbTable tbl = new DbTable() { TableName = "ifIPayItemCategories" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifIPayPayPeriods()
        {
            DbTable tbl = new DbTable() { TableName = "ifIPayPayPeriods" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifIPayRevenue()
        {
            DbTable tbl = new DbTable() { TableName = "ifIPayRevenue" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifIPaySummary()
        {
            DbTable tbl = new DbTable() { TableName = "ifIPaySummary" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifLocations()
        {
            DbTable tbl = new DbTable() { TableName = "ifLocations" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifPointOfSaleUser()
        {
            DbTable tbl = new DbTable() { TableName = "ifPointOfSaleUser" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifRevenueGroup()
        {
            DbTable tbl = new DbTable() { TableName = "ifRevenueGroup" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifRevenueLocation()
        {
            DbTable tbl = new DbTable() { TableName = "ifRevenueLocation" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ifRevenueSite()
        {
            DbTable tbl = new DbTable() { TableName = "ifRevenueSite" };
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            Tables.Add(tbl);
        }

        private void ItemCode()
        {
            DbTable tbl = new DbTable() { TableName = "ItemCode" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void ItemCodeLink()
        {
            DbTable tbl = new DbTable() { TableName = "ItemCodeLink" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TrackingCategory()
        {
            DbTable tbl = new DbTable() { TableName = "TrackingCategory" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TrackingCategoryOption()
        {
            DbTable tbl = new DbTable() { TableName = "TrackingCategoryOption" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Images()
        {
            DbTable tbl = new DbTable() { TableName = "Images" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void InterfaceType()
        {
            DbTable tbl = new DbTable() { TableName = "InterfaceType" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void InterfaceRun()
        {
            DbTable tbl = new DbTable() { TableName = "InterfaceRun" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void InterfaceAudit()
        {
            DbTable tbl = new DbTable() { TableName = "InterfaceAudit" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KibanaSync()
        {
            DbTable tbl = new DbTable() { TableName = "KibanaSync" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KibanaSyncConfig()
        {
            DbTable tbl = new DbTable() { TableName = "KibanaSyncConfig" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KibanaSyncIdent()
        {
            DbTable tbl = new DbTable() { TableName = "KibanaSyncIdent" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KibanaSyncTables()
        {
            DbTable tbl = new DbTable() { TableName = "KibanaSyncTables" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KioskArea()
        {
            DbTable tbl = new DbTable() { TableName = "KioskArea" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void KioskParam()
        {
            DbTable tbl = new DbTable() { TableName = "KioskParam" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Note()
        {
            DbTable tbl = new DbTable() { TableName = "Note" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SystemNote()
        {
            DbTable tbl = new DbTable() { TableName = "SystemNote" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void AreaNote()
        {
            DbTable tbl = new DbTable() { TableName = "AreaNote" };
            tbl.Columns.AddPKColumn("NoteID", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void EmployeeNote()
        {
            DbTable tbl = new DbTable() { TableName = "EmployeeNote" };
            tbl.Columns.AddPKColumn("NoteID", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RosterDetailNote()
        {
            DbTable tbl = new DbTable() { TableName = "RosterDetailNote" };
            tbl.Columns.AddPKColumn("NoteID", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueNote()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueNote" };
            tbl.Columns.AddPKColumn("NoteID", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void LeaveBalanceActivity()
        {
            DbTable tbl = new DbTable() { TableName = "LeaveBalanceActivity" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void LeaveEntitlement()
        {
            DbTable tbl = new DbTable() { TableName = "LeaveEntitlement" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void LeaveEntitlementApplicableHours()
        {
            DbTable tbl = new DbTable() { TableName = "LeaveEntitlementApplicableHours" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void LeaveEntitlementLeaveTypes()
        {
            DbTable tbl = new DbTable() { TableName = "LeaveEntitlementLeaveTypes" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void PayItemType()
        {
            DbTable tbl = new DbTable() { TableName = "PayItemType" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void PayrollActivity()
        {
            DbTable tbl = new DbTable() { TableName = "PayrollActivity" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void PayrollNotes()
        {
            DbTable tbl = new DbTable() { TableName = "PayrollNotes" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Penalty()
        {
            DbTable tbl = new DbTable() { TableName = "Penalty" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            tbl.Columns.AddUniqueIdentifierColumn("PenaltyTypeId", true);
            tbl.Columns.AddTinyIntColumn("DaysToApply", true);
            tbl.Columns.AddNumericColumn("F6", true, 9, 2);
            tbl.Columns.AddNumericColumn("F9", true, 9, 2);
            Tables.Add(tbl);
        }

        private void PenaltyType()
        {
            DbTable tbl = new DbTable() { TableName = "PenaltyType" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            tbl.Columns.AddTinyIntColumn("Classification", true);
            Tables.Add(tbl);
        }

        private void PenaltyWageAward()
        {
            DbTable tbl = new DbTable() { TableName = "PenaltyWageAward" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Pivot()
        {
            DbTable tbl = new DbTable() { TableName = "Pivot" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void PivotRev()
        {
            DbTable tbl = new DbTable() { TableName = "PivotRev" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Proxy()
        {
            DbTable tbl = new DbTable() { TableName = "Proxy" };
            tbl.Columns.AddPKColumn("KioskId", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Revenue()
        {
            DbTable tbl = new DbTable() { TableName = "Revenue" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueFcastDefault()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueFcastDefault" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueForecastHourlyConfig()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueForecastHourlyConfig" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueForecastDailyConfig()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueForecastDailyConfig" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueForecastSiteLink()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueForecastSiteLink" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RevenueStream()
        {
            DbTable tbl = new DbTable() { TableName = "RevenueStream" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void ReportBatch()
        {
            DbTable tbl = new DbTable() { TableName = "ReportBatch" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void ReportBatchDetail()
        {
            DbTable tbl = new DbTable() { TableName = "ReportBatchDetail" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void Roster()
        {
            DbTable tbl = new DbTable() { TableName = "Roster" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RosterDetail()
        {
            DbTable tbl = new DbTable() { TableName = "RosterDetail" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RosterExport()
        {
            DbTable tbl = new DbTable() { TableName = "RosterExport" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void RosterSundry()
        {
            DbTable tbl = new DbTable() { TableName = "RosterSundry" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void ServiceAuthentication()
        {
            DbTable tbl = new DbTable() { TableName = "ServiceAuthentication" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SecUser()
        {
            DbTable tbl = new DbTable() { TableName = "SecUser" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            tbl.Columns.AddUniqueIdentifierColumn("SecUserGroupId", false);
            tbl.Columns.AddNVarCharColumn("UserName", 50, false);
            tbl.Columns.AddNVarCharColumn("Password", 50, false);
            tbl.Columns.AddBitColumn("AreaSecurity", false);
            tbl.Columns.AddBitColumn("DoesManagePayroll", false);
            Tables.Add(tbl);
        }

        private void SecUserDepartment()
        {
            DbTable tbl = new DbTable() { TableName = "SecUserDepartment" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SecUserNotification()
        {
            DbTable tbl = new DbTable() { TableName = "SecUserNotification" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SecUserGroup()
        {
            DbTable tbl = new DbTable() { TableName = "SecUserGroup" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddColumn("AccessKey", "BINARY", 128, false);
            Tables.Add(tbl);
        }

        private void SecUserPasswordHistory()
        {
            DbTable tbl = new DbTable() { TableName = "SecUserPasswordHistory" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SiteTarget()
        {
            DbTable tbl = new DbTable() { TableName = "SiteTarget" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void SyncInfo()
        {
            DbTable tbl = new DbTable() { TableName = "SyncInfo" };
            tbl.Columns.AddPKColumn("GroupId", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TAAuditLog()
        {
            DbTable tbl = new DbTable() { TableName = "TAAuditLog" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TACheckDetails()
        {
            DbTable tbl = new DbTable() { TableName = "TACheckDetails" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TARosterDetail()
        {
            DbTable tbl = new DbTable() { TableName = "TARosterDetail" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void TaxScales()
        {
            DbTable tbl = new DbTable() { TableName = "TaxScales" };
            tbl.Columns.AddPKColumn("TaxId", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void UareU()
        {
            DbTable tbl = new DbTable() { TableName = "UareU" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WageAward()
        {
            DbTable tbl = new DbTable() { TableName = "WageAward" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WageEasyAward()
        {
            DbTable tbl = new DbTable() { TableName = "WageEasyAward" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WageRate()
        {
            DbTable tbl = new DbTable() { TableName = "WageRate" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WageRateDetail()
        {
            DbTable tbl = new DbTable() { TableName = "WageRateDetail" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WarningMaster()
        {
            DbTable tbl = new DbTable() { TableName = "WarningMaster" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WeeklyStatus()
        {
            DbTable tbl = new DbTable() { TableName = "WeeklyStatus" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WFMCConfig()
        {
            DbTable tbl = new DbTable() { TableName = "WFMCConfig" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WorkingHours()
        {
            DbTable tbl = new DbTable() { TableName = "WorkingHours" };
            tbl.Columns.AddPKColumn("WorkingHoursId", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WorkingHoursDetail()
        {
            DbTable tbl = new DbTable() { TableName = "WorkingHoursDetail" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WorkingHoursCategories()
        {
            DbTable tbl = new DbTable() { TableName = "WorkingHoursCategories" };
            tbl.Columns.AddPKColumn("WorkingHoursCategoryId", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WorkingHoursLimits()
        {
            DbTable tbl = new DbTable() { TableName = "WorkingHoursLimits" };
            tbl.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            Tables.Add(tbl);
        }

        private void WorkType()
        {
            DbTable tbl = new DbTable() { TableName = "WorkType" };
            tbl.Columns.AddPKColumn("Id", "TINYINT");
            Tables.Add(tbl);
        }
    }
}
