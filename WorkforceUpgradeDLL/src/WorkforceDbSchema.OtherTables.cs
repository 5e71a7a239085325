using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL
{
    /// <summary>
    /// The tables that Refresh() names and the other files do not define. Each holds its key
    /// and the columns that the project's own code reads or writes: the SQL in the plug-ins, jobs
    /// and sync filters, the WorkforceServerWCFDataContracts DTOs that AutoMapper fills from the entity, and the entity
    /// members that callers use. A table named by nothing but Refresh() holds its key alone.
    /// </summary>
    public partial class WorkforceDbSchema
    {
        /// <summary>
        /// Adds a foreign key from tbl.fkColumn to pkTable.pkColumn, named FK_table_pkTable[_suffix].
        /// </summary>
        private static void AddForeignKey(DbTable tbl, string fkColumn, string pkTable, string pkColumn, DbConstraintRule deleteRule, string suffix = null)
        {
            ReferentialConstraint rc = tbl.AddReferentialConstraint();
            rc.PrimaryKeyTable = pkTable;
            rc.ForeignKeyTable = tbl.TableName;
            rc.ConstraintName = "FK_" + tbl.TableName + "_" + pkTable + (suffix == null ? string.Empty : "_" + suffix);
            rc.PrimaryColumns.AddColumn(pkColumn);
            rc.ForeignColumns.AddColumn(fkColumn);
            rc.UpdateRule = DbConstraintRule.NoAction;
            rc.DeleteRule = deleteRule;
        }

        /// <summary>
        /// A table whose only known column is its key.
        /// </summary>
        private void KeyOnlyTable(string tableName, string keyColumn, string keyType)
        {
            DbTable tbl = new DbTable();
            tbl.TableName = tableName;
            tbl.Columns.AddPKColumn(keyColumn, keyType);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A key and value store in the form of Config, read through a configuration class named
        /// after the table (WorkforceKibanaConfiguration, WFMCConfigSwitches). RENDALORConfiguration's
        /// DatabaseConfiguration inserts only the key and value, so the key column has a default.
        /// </summary>
        private void ConfigTable(string tableName)
        {
            DbTable tbl = new DbTable();
            tbl.TableName = tableName;
            tbl.Columns.AddPKColumn("ConfigId", "UniqueIdentifier", "NewId()");
            tbl.Columns.AddVarCharColumn("ConfigKey", 255, false);
            tbl.Columns.AddVarCharColumn("ConfigValue", int.MaxValue, true);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A link from a SystemNote (the sync filters of SyncLibrary and of its older copy select these rows by NoteID IN
        /// SystemNote) to the row it is written on.
        /// </summary>
        private DbTable NoteLinkTable(string tableName)
        {
            DbTable tbl = new DbTable();
            tbl.TableName = tableName;
            tbl.Columns.AddPKColumn("NoteID", "UniqueIdentifier");
            AddForeignKey(tbl, "NoteID", "SystemNote", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
            return tbl;
        }

        private void AreaNote()
        {
            // The sync template leaves AreaNote out of its AreaId filter by name, so it holds AreaId.
            DbTable tbl = NoteLinkTable("AreaNote");
            tbl.Columns.AddUniqueIdentifierColumn("AreaId", false);
            AddForeignKey(tbl, "AreaId", "Area", "ID", DbConstraintRule.Cascade);
        }

        private void EmployeeNote()
        {
            // Left out of the EmployeeId filter by name, so it holds EmployeeId.
            DbTable tbl = NoteLinkTable("EmployeeNote");
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            AddForeignKey(tbl, "EmployeeId", "Employee", "ID", DbConstraintRule.Cascade);
        }

        private void RosterDetailNote()
        {
            DbTable tbl = NoteLinkTable("RosterDetailNote");
            tbl.Columns.AddUniqueIdentifierColumn("RosterDetailId", false);
            AddForeignKey(tbl, "RosterDetailId", "RosterDetail", "Id", DbConstraintRule.Cascade);
        }

        private void RevenueNote()
        {
            NoteLinkTable("RevenueNote");
        }

        /// <summary>
        /// Notes that the note links point at; the sync template selects them by GroupId.
        /// </summary>
        private void SystemNote()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SystemNote";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            this.Tables.Add(tbl);
        }

        private void Note() { KeyOnlyTable("Note", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// Target of Employee.ImageId.
        /// </summary>
        private void Images() { KeyOnlyTable("Images", "Id", "UniqueIdentifier"); }

        private void InterfaceAudit() { KeyOnlyTable("InterfaceAudit", "Id", "UniqueIdentifier"); }
        private void InterfaceRun() { KeyOnlyTable("InterfaceRun", "Id", "UniqueIdentifier"); }
        private void InterfaceType() { KeyOnlyTable("InterfaceType", "Id", "UniqueIdentifier"); }
        /// <summary>
        /// A group's payroll item code (the payroll exports' pay item of a line).
        /// </summary>
        private void ItemCode()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "ItemCode";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddNVarCharColumn("Code", 20, false);
            tbl.Columns.AddNVarCharColumn("Description", 100, true);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Links an item code to what it pays: a Penalty (its lines) or a WageRate (the ordinary
        /// hours of its classifications).
        /// </summary>
        private void ItemCodeLink()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "ItemCodeLink";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("ItemCodeId", false);
            tbl.Columns.AddUniqueIdentifierColumn("ReferenceId", false);
            AddForeignKey(tbl, "ItemCodeId", "ItemCode", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The Xero payroll employee that each employee is (WorkforceManagement's Xero Link Employees).
        /// </summary>
        private void XeroEmployee()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "XeroEmployee";
            tbl.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("XeroEmployeeId", 50, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The time stamp of the last Kibana upload (WorkforceServerJobs DataUploadJob: KibanaSync.LastSync, a long).
        /// </summary>
        private void KibanaSync()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "KibanaSync";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier", "NewId()");
            tbl.Columns.AddBigIntColumn("LastSync", 0L, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Settings read through WorkforceKibanaConfiguration (KibanaSyncConfigSwitches).
        /// </summary>
        private void KibanaSyncConfig() { ConfigTable("KibanaSyncConfig"); }
        private void KibanaSyncIdent() { KeyOnlyTable("KibanaSyncIdent", "Id", "UniqueIdentifier"); }
        private void KibanaSyncTables() { KeyOnlyTable("KibanaSyncTables", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// Settings read through WFMCConfigSwitches (WorkforceTcpServer's WFMCEvents* keys).
        /// </summary>
        private void WFMCConfig() { ConfigTable("WFMCConfig"); }

        /// <summary>
        /// A kiosk (the Kiosk entity, KioskDTO). Proxy and UareU are selected by KioskId IN
        /// (SELECT Id FROM KioskParam WHERE SiteId ...).
        /// </summary>
        private void KioskParam()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "KioskParam";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("SiteId", false);
            tbl.Columns.AddNVarCharColumn("Name", 50, false);
            tbl.Columns.AddNVarCharColumn("Description", 100, true);
            tbl.Columns.AddIntColumn("DeviceTypeId", true);
            tbl.Columns.AddVarCharColumn("AdminPIN", 20, true);
            tbl.Columns.AddBitColumn("DisplaySummaryScreen", false, false);
            tbl.Columns.AddBitColumn("AdjustActivities", false, false);
            tbl.Columns.AddBitColumn("AutoViewUnreadMessages", true, false);
            tbl.Columns.AddBitColumn("EnableAvailabilityFunctions", false, false);
            tbl.Columns.AddBitColumn("AllowMinimise", false, false);
            tbl.Columns.AddBitColumn("PrintSchedules", false, false);
            tbl.Columns.AddBitColumn("PrintActuals", false, false);
            tbl.Columns.AddBitColumn("PromptBreakTypes", false, false);
            tbl.Columns.AddIntColumn("TimeOut", 60, false);
            tbl.Columns.AddIntColumn("PaperSize", 80, false);
            tbl.Columns.AddDateTimeColumn("LastPoll", true);
            AddForeignKey(tbl, "SiteId", "Area", "ID", DbConstraintRule.NoAction);
            AddForeignKey(tbl, "DeviceTypeId", "DeviceType", "ID", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The areas a kiosk serves (KioskDTO.KioskAreas).
        /// </summary>
        private void KioskArea()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "KioskArea";
            tbl.Columns.AddPKColumn("KioskId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            AddForeignKey(tbl, "KioskId", "KioskParam", "Id", DbConstraintRule.Cascade);
            AddForeignKey(tbl, "AreaId", "Area", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A kiosk's proximity card reader (ProxyDTO); one per kiosk, it carries no Id of its own.
        /// </summary>
        private void Proxy()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "Proxy";
            tbl.Columns.AddPKColumn("KioskId", "UniqueIdentifier");
            tbl.Columns.AddIntColumn("Port", 0, false);
            tbl.Columns.AddIntColumn("BaudRate", 0, false);
            tbl.Columns.AddIntColumn("DataBit", 0, false);
            tbl.Columns.AddIntColumn("StopBit", 0, false);
            tbl.Columns.AddIntColumn("Timeout", 0, false);
            tbl.Columns.AddIntColumn("RxBufferThreshold", 0, false);
            tbl.Columns.AddIntColumn("Parity", 0, false);
            AddForeignKey(tbl, "KioskId", "KioskParam", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A kiosk's fingerprint reader settings (UareUDTO).
        /// </summary>
        private void UareU()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "UareU";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("KioskID", false);
            tbl.Columns.AddIntColumn("Far", 2, false);
            tbl.Columns.AddIntColumn("Threshold", 47, false);
            tbl.Columns.AddIntColumn("MinutiaCount", 10, false);
            tbl.Columns.AddIntColumn("ImageDpi", 500, false);
            AddForeignKey(tbl, "KioskID", "KioskParam", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        private void LeaveBalanceActivity() { KeyOnlyTable("LeaveBalanceActivity", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// Named by EmployeeLeaveEntitlement.LeaveEntitlementId and Employee.ORideEntitlementId;
        /// the leave planner reads an entitlement's day type, rule type and amount.
        /// </summary>
        private void LeaveEntitlement()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "LeaveEntitlement";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddIntColumn("DayTypeId", true);
            tbl.Columns.AddTinyIntColumn("RuleType", 0, false);
            tbl.Columns.AddNumericColumn("RuleAmount", 0m, false, 12, 4);
            this.Tables.Add(tbl);
        }
        private void LeaveEntitlementApplicableHours() { KeyOnlyTable("LeaveEntitlementApplicableHours", "Id", "UniqueIdentifier"); }
        private void LeaveEntitlementLeaveTypes() { KeyOnlyTable("LeaveEntitlementLeaveTypes", "Id", "UniqueIdentifier"); }
        private void PayItemType() { KeyOnlyTable("PayItemType", "Id", "UniqueIdentifier"); }
        private void PayrollNotes() { KeyOnlyTable("PayrollNotes", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// One pay line (the PayrollActivity members the roster editor shows) of a shift, written
        /// by the payroll engine.
        /// </summary>
        private void PayrollActivity()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "PayrollActivity";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 100, true);
            tbl.Columns.AddDateTimeColumn("ApplicableFrom", true);
            tbl.Columns.AddDateTimeColumn("ApplicableTo", true);
            tbl.Columns.AddDecimalColumn("PayItemUnits", 0m, false, 18, 4);
            tbl.Columns.AddMoneyColumn("PayItemRate", 0m, false);
            tbl.Columns.AddMoneyColumn("PayItemAmount", 0m, false);
            tbl.Columns.AddUniqueIdentifierColumn("RosterDetailId", true);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("PenaltyId", true);
            tbl.Columns.AddBitColumn("IsActual", false, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A penalty, allowance or deduction. DaysToApply is a day-of-week bit mask (127 = every
        /// day); F2 is the amount (Field2), F6 and F9 the weekly overtime loadings in percent; F1 to
        /// F5 hold the other values of the penalty type's editor (see PenaltyClassification).
        /// </summary>
        private void Penalty()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "Penalty";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("PenaltyTypeId", false);
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddTinyIntColumn("DaysToApply", 127, false);
            tbl.Columns.AddNumericColumn("F1", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F2", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F3", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F4", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F5", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F6", 0m, false, 12, 4);
            tbl.Columns.AddNumericColumn("F9", 0m, false, 12, 4);
            tbl.Columns.AddBitColumn("IsDeduction", false, false);
            tbl.Columns.AddBitColumn("IsProRataTax", false, false);
            tbl.Columns.AddBitColumn("IsPaidIfGrossExceeded", false, false);
            tbl.Columns.AddBitColumn("IsPaidIfNotRostered", false, false);
            tbl.Columns.AddBitColumn("IsSuperGuarantee", false, false);
            tbl.Columns.AddBitColumn("IsUnitsExportedAsDollarAmount", false, false);
            tbl.Columns.AddBitColumn("IsActive", true, false);
            AddForeignKey(tbl, "PenaltyTypeId", "PenaltyType", "Id", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Classification is the PenaltyClassification number the plug-ins and the wage
        /// adjustment picker test (3, 4, 8, 9).
        /// </summary>
        private void PenaltyType()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "PenaltyType";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddVarCharColumn("Comments", 4000, true);
            tbl.Columns.AddBitColumn("AllowMultipleEmployeeType", false, false);
            tbl.Columns.AddBitColumn("AllowCasuals", true, false);
            tbl.Columns.AddBitColumn("AllowSalary", true, false);
            tbl.Columns.AddTinyIntColumn("Classification", 0, false);
            this.Tables.Add(tbl);
        }

        private void PenaltyWageAward() { KeyOnlyTable("PenaltyWageAward", "Id", "UniqueIdentifier"); }
        private void Pivot() { KeyOnlyTable("Pivot", "Id", "UniqueIdentifier"); }
        private void PivotRev() { KeyOnlyTable("PivotRev", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// A batch of reports sent together (ReportBatch members shown by the batch editor);
        /// the sync template selects it by GroupId.
        /// </summary>
        private void ReportBatch()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "ReportBatch";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddBitColumn("IncludePayroll", false, false);
            tbl.Columns.AddVarCharColumn("Recipients", 4000, true);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The reports in a batch (the batch editor selects them by report Id).
        /// </summary>
        private void ReportBatchDetail()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "ReportBatchDetail";
            tbl.Columns.AddPKColumn("ReportBatchId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("ReportId", "UniqueIdentifier");
            AddForeignKey(tbl, "ReportBatchId", "ReportBatch", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A revenue stream of a site (sync filter: RevenueStream.SiteId).
        /// </summary>
        private void RevenueStream()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RevenueStream";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("SiteId", false);
            AddForeignKey(tbl, "SiteId", "Area", "ID", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Daily revenue per stream, copied from HourlyRevenue (SysnetImportTool: CopyFromHourly); the sync
        /// template selects it by RevStreamID alone, so it holds no SiteId. Keyed as HourlyRevenue
        /// is, without the hour.
        /// </summary>
        private void Revenue()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "Revenue";
            tbl.Columns.AddPKColumn("RevStreamID", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("DateTime", "DateTime");
            tbl.Columns.AddPKColumn("ActualsInd", "BIT", "1");
            tbl.Columns.AddMoneyColumn("Amount", 0m);
            AddForeignKey(tbl, "RevStreamID", "RevenueStream", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        private void RevenueFcastDefault()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RevenueFcastDefault";
            tbl.Columns.AddPKColumn("SiteId", "UniqueIdentifier");
            AddForeignKey(tbl, "SiteId", "Area", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        private void RevenueForecastSiteLink()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RevenueForecastSiteLink";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("SiteId", false);
            // The day of the week (a DayOfWeek) whose hourly forecast the RevenueForecastHourlyConfig of this Id derives.
            tbl.Columns.AddTinyIntColumn("DayOfWeekCodeID", 0, false);
            AddForeignKey(tbl, "SiteId", "Area", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        private void RevenueForecastDailyConfig() { KeyOnlyTable("RevenueForecastDailyConfig", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// How an hourly revenue forecast is derived (WorkforceManagement HourlyRevenueForecastEditor);
        /// BasedOnMethod holds a RevenueForecastMethodType.
        /// </summary>
        private void RevenueForecastHourlyConfig()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RevenueForecastHourlyConfig";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddTinyIntColumn("BasedOnMethod", 0, false);
            tbl.Columns.AddSmallDateTimeColumn("BasedOnWeekendingDate", true);
            tbl.Columns.AddBitColumn("IsDerivedFromActuals", false, false);
            tbl.Columns.AddBitColumn("IsRevenueAdjusted", false, false);
            tbl.Columns.AddMoneyColumn("AdjustmentAmount", 0m, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A week's roster (or a template or shift roster, dated 1950) for an area. SWWeek is the
        /// standard working week a template belongs to; UserLock is set while a user edits the
        /// roster; RosterStatusCodeId holds a RosterStatus.
        /// </summary>
        private void Roster()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "Roster";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("AreaId", false);
            tbl.Columns.AddSmallDateTimeColumn("WeekendingDate", false);
            tbl.Columns.AddNVarCharColumn("Description", 100, true);
            tbl.Columns.AddUniqueIdentifierColumn("BasedUponRosterId", true);
            tbl.Columns.AddIntColumn("ShiftId", 0, false);
            tbl.Columns.AddIntColumn("RosterStatusCodeId", 0, false);
            tbl.Columns.AddBitColumn("IsActive", true, false);
            tbl.Columns.AddTinyIntColumn("SWWeek", 0, false);
            tbl.Columns.AddBitColumn("UserLock", false, true);
            tbl.Columns.AddNumericColumn("TargetWageCostPercent", 0m, false, 6, 2);
            tbl.Columns.AddMoneyColumn("TargetWageAmount", 0m, false);
            tbl.Columns.AddTinyIntColumn("TargetApplyTypeId", 0, false);
            tbl.Columns.AddIntColumn("TargetAverageAge", 0, false);
            tbl.Columns.AddIntColumn("OperationalMinutes", 0, false);
            tbl.Columns.AddSmallDateTimeColumn("AreaStartOfDay", true);
            tbl.Columns.AddMoneyColumn("RevenueAmount", 0m, false);
            tbl.Columns.AddVarCharColumn("Notes", int.MaxValue, true);

            DbIndex idx = tbl.AddIndex("IX_" + tbl.TableName + "_AreaId_WeekendingDate");
            idx.IsUnique = false;
            idx.Columns.AddColumn("AreaId", false);
            idx.Columns.AddColumn("WeekendingDate", false);
            idx.FillFactor = 90;

            AddForeignKey(tbl, "AreaId", "Area", "ID", DbConstraintRule.Cascade);
            AddForeignKey(tbl, "BasedUponRosterId", "Roster", "Id", DbConstraintRule.NoAction, "BasedUpon");
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// One shift of a roster: scheduled (Sched*) and actual (Actual*) times, employee type and
        /// classification (a WageRateDetail), and the auction that offers it (0 = none). The sync
        /// template selects it by RosterId and leaves it out of the EmployeeId filter.
        /// </summary>
        private void RosterDetail()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RosterDetail";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("RosterId", false);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            tbl.Columns.AddSmallDateTimeColumn("RosterDetailDate", false);
            tbl.Columns.AddUniqueIdentifierColumn("SchedEmployeeTypeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("SchedClassificationCodeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("SchedDutyCodeId", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedStartTime", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedEndTime", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedBreakStart1", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedBreakEnd1", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedBreakStart2", true);
            tbl.Columns.AddSmallDateTimeColumn("SchedBreakEnd2", true);
            tbl.Columns.AddUniqueIdentifierColumn("ActualEmployeeTypeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("ActualClassificationCodeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("ActualDutyCodeId", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualStartTime", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualEndTime", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualBreakStart1", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualBreakEnd1", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualBreakStart2", true);
            tbl.Columns.AddSmallDateTimeColumn("ActualBreakEnd2", true);
            tbl.Columns.AddBitColumn("UseActual", false, false);
            tbl.Columns.AddBitColumn("Worked", false, false);
            tbl.Columns.AddBitColumn("IsApproved", false, false);
            tbl.Columns.AddDateTimeColumn("ApproveDateTime", true);
            tbl.Columns.AddUniqueIdentifierColumn("ApprovingUserId", true);
            tbl.Columns.AddUniqueIdentifierColumn("EarlyStartApprovedByUserId", true);
            tbl.Columns.AddUniqueIdentifierColumn("LateFinishApprovedByUserId", true);
            tbl.Columns.AddMoneyColumn("BaseHourlyRate", 0m, false);
            tbl.Columns.AddMoneyColumn("AppliedWageRate", 0m, false);
            tbl.Columns.AddIntColumn("Status", 0, false);
            tbl.Columns.AddIntColumn("SourceExternal", 0, false);
            tbl.Columns.AddBitColumn("UntilRequired", false, false);
            tbl.Columns.AddIntColumn("AuctionId", 0, false);

            DbIndex idx = tbl.AddIndex("IX_" + tbl.TableName + "_RosterId");
            idx.IsUnique = false;
            idx.Columns.AddColumn("RosterId", false);
            idx.FillFactor = 90;

            AddForeignKey(tbl, "RosterId", "Roster", "Id", DbConstraintRule.Cascade);
            AddForeignKey(tbl, "EmployeeId", "Employee", "ID", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A roster sent to an employee (WorkforceServerJobs's RosterExporter; ExportType a RosterExportType, ExportMode
        /// a RosterExportMode).
        /// </summary>
        private void RosterExport()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RosterExport";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddTinyIntColumn("ExportType", 0, false);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("SiteId", true);
            tbl.Columns.AddSmallDateTimeColumn("WeekendingDate", true);
            tbl.Columns.AddDateTimeColumn("ExportDate", true);
            tbl.Columns.AddTinyIntColumn("ExportMode", 0, false);
            tbl.Columns.AddNVarCharColumn("Recipient", 255, true);
            tbl.Columns.AddNVarCharColumn("Content", int.MaxValue, true);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A wage adjustment (penalty and amount) on a roster shift, as the roster editor's
        /// sundries screen keeps it.
        /// </summary>
        private void RosterSundry()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "RosterSundry";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("RosterDetailId", false);
            tbl.Columns.AddUniqueIdentifierColumn("PenaltyId", false);
            tbl.Columns.AddMoneyColumn("Amount", 0m, false);
            AddForeignKey(tbl, "RosterDetailId", "RosterDetail", "Id", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        private void ServiceAuthentication() { KeyOnlyTable("ServiceAuthentication", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// A user of the management program. Password holds the 32-character MD5 hex once
        /// SecUserMd5Update has run; DutyManagerToProfilePlugin inserts the columns up to
        /// DoesManagePayroll.
        /// </summary>
        private void SecUser()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SecUser";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("SecUserGroupId", false);
            tbl.Columns.AddNVarCharColumn("UserName", 50, false);
            tbl.Columns.AddNVarCharColumn("Password", 50, true);
            tbl.Columns.AddBitColumn("AreaSecurity", false, false);
            tbl.Columns.AddBitColumn("DoesManagePayroll", false, false);
            tbl.Columns.AddBitColumn("IsActive", true, false);
            tbl.Columns.AddNVarCharColumn("Email", 255, true);
            tbl.Columns.AddUniqueIdentifierColumn("PointOfSaleUserId", true);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);

            UniqueKeyConstraint uk = tbl.AddUniqueConstraint("IX_" + tbl.TableName + "_UserName");
            uk.Columns.AddColumn("UserName", false);
            uk.IsClustered = false;

            AddForeignKey(tbl, "SecUserGroupId", "SecUserGroup", "Id", DbConstraintRule.NoAction);
            AddForeignKey(tbl, "PointOfSaleUserId", "ifPointOfSaleUser", "Id", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The areas a user with AreaSecurity may see (SecurityUser.Departments; WorkforceManagement reads them
        /// through UserDepartments(userId)).
        /// </summary>
        private void SecUserDepartment()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SecUserDepartment";
            tbl.Columns.AddPKColumn("SecUserId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            AddForeignKey(tbl, "SecUserId", "SecUser", "Id", DbConstraintRule.Cascade);
            AddForeignKey(tbl, "AreaId", "Area", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A security group. AccessKey is the 128-byte permission bit set (bit n is bit n%8 of
        /// byte n/8). The legacy flag columns that SecUserGroupPermissionPlugin converts are not
        /// part of the target; the plug-in looks for them before it reads them.
        /// </summary>
        private void SecUserGroup()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SecUserGroup";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddColumn("AccessKey", "BINARY", 128, true);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            this.Tables.Add(tbl);
        }

        private void SecUserNotification() { KeyOnlyTable("SecUserNotification", "Id", "UniqueIdentifier"); }
        private void SecUserPasswordHistory() { KeyOnlyTable("SecUserPasswordHistory", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// An area's wage and staffing targets (SiteTarget, SiteTargetDTO).
        /// </summary>
        private void SiteTarget()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SiteTarget";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("AreaId", false);
            tbl.Columns.AddNumericColumn("TargetWageCostPercentage", 0m, false, 6, 2);
            tbl.Columns.AddMoneyColumn("TargetWageAmount", 0m, false);
            tbl.Columns.AddTinyIntColumn("TargetApplyTypeId", 0, false);
            tbl.Columns.AddIntColumn("TargetAverageAge", 0, false);
            tbl.Columns.AddBitColumn("SpecificEmployeeTypes", false, false);
            tbl.Columns.AddIntColumn("OperationalMinutes", 0, false);
            tbl.Columns.AddSmallDateTimeColumn("AreaStartOfDay", true);
            AddForeignKey(tbl, "AreaId", "Area", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A sync client's template version and last sync time, one row per group (SyncClient:
        /// SyncInfoDbManager.SetSyncVersion / SetLastSyncTime).
        /// </summary>
        private void SyncInfo()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "SyncInfo";
            tbl.Columns.AddPKColumn("GroupId", "UniqueIdentifier");
            tbl.Columns.AddIntColumn("SyncVersion", 0, false);
            tbl.Columns.AddDateTimeColumn("LastSyncTime", true);
            this.Tables.Add(tbl);
        }

        private void TAAuditLog() { KeyOnlyTable("TAAuditLog", "Id", "UniqueIdentifier"); }
        private void TACheckDetails() { KeyOnlyTable("TACheckDetails", "Id", "UniqueIdentifier"); }
        private void TARosterDetail() { KeyOnlyTable("TARosterDetail", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// Keyed on TaxId, the column FK_Employee_TaxScales joins on (TaxScaleDTO.Id).
        /// </summary>
        private void TaxScales()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "TaxScales";
            tbl.Columns.AddPKColumn("TaxId", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddNVarCharColumn("TaxCode", 20, true);
            this.Tables.Add(tbl);
        }

        private void TrackingCategory() { KeyOnlyTable("TrackingCategory", "Id", "UniqueIdentifier"); }
        private void TrackingCategoryOption() { KeyOnlyTable("TrackingCategoryOption", "Id", "UniqueIdentifier"); }

        private void WageAward()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WageAward";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            this.Tables.Add(tbl);
        }

        private void WageEasyAward() { KeyOnlyTable("WageEasyAward", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// A wage rate (WageRateDTO). EmployeeType.WageRateID points here. The junior
        /// classification is a WageRateDetail row; it has no foreign key, as WageRateDetail
        /// already points back at WageRate.
        /// </summary>
        private void WageRate()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WageRate";
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddBitColumn("IsActive", true, false);
            tbl.Columns.AddIntColumn("OpenAge", 0, false);
            tbl.Columns.AddTinyIntColumn("WorkTypeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("BaseWageRateId", true);
            tbl.Columns.AddNumericColumn("DerivedBaseLevelLoading", 0m, false, 6, 2);
            tbl.Columns.AddUniqueIdentifierColumn("WageAwardId", true);
            tbl.Columns.AddUniqueIdentifierColumn("JuniorWageClassificationId", true);
            AddForeignKey(tbl, "WorkTypeId", "WorkType", "Id", DbConstraintRule.NoAction);
            AddForeignKey(tbl, "BaseWageRateId", "WageRate", "ID", DbConstraintRule.NoAction, "BaseWageRate");
            AddForeignKey(tbl, "WageAwardId", "WageAward", "Id", DbConstraintRule.NoAction);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A classification within a wage rate (WageClassification, WageClassificationDTO);
        /// EmployeeEmployeeType.WageRateDetailID and RosterDetail's classification columns hold
        /// its Id.
        /// </summary>
        private void WageRateDetail()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WageRateDetail";
            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("WageRateID", false);
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddIntColumn("Category", 0, false);
            tbl.Columns.AddMoneyColumn("Rate", 0m, false);
            AddForeignKey(tbl, "WageRateID", "WageRate", "ID", DbConstraintRule.Cascade);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The warning switches before they moved to Config; WarningConfigConverterPlugin copies
        /// the newest row (by ValidFrom) into Config.
        /// </summary>
        private void WarningMaster()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WarningMaster";
            tbl.Columns.AddPKColumn("ValidFrom", "SmallDateTime");
            tbl.Columns.AddBitColumn("WarnSiteTargets", true, false);
            tbl.Columns.AddBitColumn("WarnPenaltiesApply", true, false);
            tbl.Columns.AddBitColumn("WarnEmpAvail", true, false);
            tbl.Columns.AddBitColumn("WarnRosterIncomplete", true, false);
            tbl.Columns.AddBitColumn("WarnFCastRevNoAvail", true, false);
            tbl.Columns.AddBitColumn("WarnActRevNotSpecified", true, false);
            tbl.Columns.AddBitColumn("WarnEmpHours", true, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The payroll state of a group's week (IWeeklyStatusManager.Retrieve(weekending,
        /// groupId)); WeeklyStatusCode holds a WeeklyStatusCode.
        /// </summary>
        private void WeeklyStatus()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WeeklyStatus";
            tbl.Columns.AddPKColumn("WeekendingDate", "SmallDateTime");
            tbl.Columns.AddPKColumn("GroupId", "UniqueIdentifier");
            tbl.Columns.AddIntColumn("WeeklyStatusCode", 0, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Keyed on the tinyint that Employee.WorkTypeId and EmployeeType.WorkTypeId hold
        /// (WorkTypeDTO).
        /// </summary>
        private void WorkType()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WorkType";
            tbl.Columns.AddPKColumn("Id", "TinyInt");
            tbl.Columns.AddVarCharColumn("Code", 10, false);
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddFloatColumn("DefaultHoursPerWeek", 0d, false);
            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Keyed on WorkingHoursId, the column FK_Employee_WorkingHours joins on.
        /// </summary>
        private void WorkingHours() { KeyOnlyTable("WorkingHours", "WorkingHoursId", "UniqueIdentifier"); }

        /// <summary>
        /// Keyed on WorkingHoursCategoryId, the column EmployeeStandardWeek's foreign key joins on
        /// (WorkingHoursCategory: Id, Description, Colour).
        /// </summary>
        private void WorkingHoursCategories()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "WorkingHoursCategories";
            tbl.Columns.AddPKColumn("WorkingHoursCategoryId", "UniqueIdentifier");
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddIntColumn("Colour", 0, false);
            this.Tables.Add(tbl);
        }

        private void WorkingHoursDetail() { KeyOnlyTable("WorkingHoursDetail", "Id", "UniqueIdentifier"); }
        private void WorkingHoursLimits() { KeyOnlyTable("WorkingHoursLimits", "Id", "UniqueIdentifier"); }

        private void ifIPayImport() { KeyOnlyTable("ifIPayImport", "ID", "UniqueIdentifier"); }
        private void ifIPayItemCategories() { KeyOnlyTable("ifIPayItemCategories", "ID", "UniqueIdentifier"); }
        private void ifIPayPayPeriods() { KeyOnlyTable("ifIPayPayPeriods", "ID", "UniqueIdentifier"); }
        private void ifIPayRevenue() { KeyOnlyTable("ifIPayRevenue", "ID", "UniqueIdentifier"); }
        private void ifIPaySummary() { KeyOnlyTable("ifIPaySummary", "ID", "UniqueIdentifier"); }

        /// <summary>
        /// Target of ifDepartments.LocationID.
        /// </summary>
        private void ifLocations() { KeyOnlyTable("ifLocations", "ID", "UniqueIdentifier"); }

        /// <summary>
        /// Target of Employee.PointOfSaleUserId and SecUser.PointOfSaleUserId.
        /// </summary>
        private void ifPointOfSaleUser() { KeyOnlyTable("ifPointOfSaleUser", "Id", "UniqueIdentifier"); }
        private void ifRevenueGroup() { KeyOnlyTable("ifRevenueGroup", "Id", "UniqueIdentifier"); }
        private void ifRevenueLocation() { KeyOnlyTable("ifRevenueLocation", "Id", "UniqueIdentifier"); }

        /// <summary>
        /// A revenue site of the point-of-sale interface (RevenueSite: Id, SiteId, Description);
        /// Area.RevenueSiteId holds its Id.
        /// </summary>
        private void ifRevenueSite()
        {
            DbTable tbl = new DbTable();
            tbl.TableName = "ifRevenueSite";
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddIntColumn("SiteId", 0, false);
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            this.Tables.Add(tbl);
        }
    }
}
