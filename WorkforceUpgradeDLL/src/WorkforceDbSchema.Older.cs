/*
 * Builds an in-memory model of the expected database schema on top of the comparator's Database
 * base class. The constructor calls Refresh, which calls one builder per table in a fixed order.
 * The builders below each create a local DbTable, set its primary key options, columns, unique
 * constraints, indexes and foreign keys, then store it in the inherited Tables collection. Foreign
 * keys name their target tables and columns as plain strings, so those strings must match the
 * TableName and column names used by the referenced builders. The class also reports a fixed
 * schema identity and version, and starts resource extraction on request.
 */
using System;
using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema : RENDALOR.Database.Comparator.Core.Database
    {

        #region "New"
        /// <summary>
        /// Filling Tables from the constructor means a new instance already holds the complete
        /// table model, with no separate call needed before it is used.
        /// </summary>
        public WorkforceDbSchema()
        {
            this.Refresh();
        }
        #endregion

        #region Database information and functions

        /// <summary>
        /// The same fixed identifier is returned on every call, so every instance reports one
        /// schema identity regardless of state.
        /// </summary>
        public override Guid SchemaGuid()
        {
            return new Guid("BFF2F0D7-66FE-4c3b-BAD2-AEF55DA3FF06");
        }

        /// <summary>
        /// A new Version is parsed from the four-part string on each call, giving major 7, minor 5,
        /// build 0 and revision 1.
        /// </summary>
        public override Version SchemaVersion()
        {
            return new Version("7.5.0.1");
        }

        /// <summary>
        /// Static, so the value can be read without building the schema, which would run Refresh
        /// through the constructor.
        /// </summary>
        public static int TemplateVersion
        {
            get
            {

                return 40;
            }
        }
        
        /// <summary>
        /// Runs the ResourceExtraction plugin with a null argument, so the plugin works only from
        /// its own state and not from anything passed in here.
        /// </summary>
        public override void ExtractResources()
        {
            Plugins.ResourceExtraction ex = new Plugins.ResourceExtraction();
            ex.Execute(null);
        }
        #endregion

        /// <summary>
        /// Appends one DbTable per builder call to Tables, in the order listed. The builders below
        /// only touch Tables at their end, so none of them reads another builder's table. Running
        /// Refresh again on the same instance calls every builder a second time.
        /// </summary>
        public void Refresh()
        {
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
            Images();
            InterfaceType();
            InterfaceRun();
            InterfaceAudit();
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
            SiteTarget();
            SyncInfo();
            TAAuditLog();
            TACheckDetails();
            TARosterDetail();
            TaxScales();
            UareU();
            WageAward();
            WageRate();
            WageRateDetail();
            WarningMaster();
            WeeklyStatus();
            WorkingHours();
            WorkingHoursDetail();
            WorkingHoursCategories();
            WorkingHoursLimits();
            WorkType();
        }
        
        /// <summary>
        /// Only RosterDetailId and IsCompleted are required; the employee, employee type and
        /// classification ids are nullable. This builder declares no foreign keys, so none of these
        /// ids is tied to another table by this model.
        /// </summary>
        private void Auction()
        {
            DbTable t = new DbTable();
            t.TableName = "Auction";

            t.Columns.AddPKColumn("Id", "INT");
            t.Columns.AddUniqueIdentifierColumn("RosterDetailId", false);
            t.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            t.Columns.AddUniqueIdentifierColumn("EmployeeTypeId", true);
            t.Columns.AddUniqueIdentifierColumn("WageClassificationId", true);
            t.Columns.AddBitColumn("IsCompleted", false);

            this.Tables.Add(t);
        }

        /// <summary>
        /// The key is a clustered NVARCHAR(50) string. In SQL Server a fill factor of 90 leaves
        /// about 10 percent free space in each leaf page, so inserts between existing keys cause
        /// fewer page splits.
        /// </summary>
        private void AppHelpGrid()
        {
            DbTable t = new DbTable();

            t.TableName = "AppHelpGrid";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;

            t.Columns.AddPKColumn("FunctionID", "NVARCHAR", 50);
            t.Columns.AddIntColumn("HelpContextID", false);

            this.Tables.Add(t);
        }

        /// <summary>
        /// The table name is ApplicationStrings, not the method name. The explicit ConstraintName
        /// sets the primary key's name to PKStringID instead of leaving it unset.
        /// </summary>
        private void ApplicationString()
        {
            DbTable t = new DbTable();
            t.TableName = "ApplicationStrings";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;
            t.PrimaryKey.ConstraintName = "PKStringID";
            t.Columns.AddPKColumn("ID", "INT");
            t.Columns.AddNVarCharColumn("Description", 255);


            this.Tables.Add(t);
        }

        /// <summary>
        /// In SQL Server a fill factor of 0 behaves like 100, so leaf pages are packed full. Of the
        /// VARCHAR columns, only OptionString passes the extra true argument.
        /// </summary>
        private void AppReport()
        {
            DbTable t = new DbTable();
            t.TableName = "AppReport";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 0;

            t.Columns.AddPKColumn("Id", "INT");
            t.Columns.AddVarCharColumn("IdDesc", 50);
            t.Columns.AddVarCharColumn("ClassString", 50);
            t.Columns.AddVarCharColumn("FriendlyName", 50);
            t.Columns.AddCharColumn("ReportType", 10);
            // Both CE flags use AddBitColumnNoDefault, unlike the AddBitColumn calls used for
            // other flags in this class.
            t.Columns.AddBitColumnNoDefault("CEReport");
            t.Columns.AddBitColumnNoDefault("CELiteReport");
            t.Columns.AddVarCharColumn("OptionString", 50, true);

            this.Tables.Add(t);
        }

        /// <summary>
        /// No AddPKColumn call is made here, so this table is modelled without a primary key, and
        /// ScriptNumber is an ordinary INT column.
        /// </summary>
        private void AppScripts()
        {
            DbTable t = new DbTable();

            t.TableName = "AppScripts";

            t.Columns.AddIntColumn("ScriptNumber", false);
            t.Columns.AddVarCharColumn("Description", 2000);
            t.Columns.AddSmallDateTimeColumn("ScriptDate");
            t.Columns.AddSmallDateTimeColumn("RunDate");
            t.Columns.AddIntColumn("StatusId", false);
            t.Columns.AddVarCharColumn("StatusInfo", 2000, true);

            this.Tables.Add(t);
        }
        
        /// <summary>
        /// The key is the DATETIME UpdateDate, so each row is told apart only by its timestamp, and
        /// two inserts with the same value collide.
        /// </summary>
        private void AppVersion()
        {
            DbTable t = new DbTable();

            t.TableName = "AppVersion";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;

            t.Columns.AddPKColumn("UpdateDate", "DATETIME");
            t.Columns.AddCharColumn("DatabaseVersion", 10);
            t.Columns.AddCharColumn("MinLorlaTorVersion", 10);
            t.Columns.AddCharColumn("MinKioskVersion", 10);

            this.Tables.Add(t);
        }
        
        /// <summary>
        /// Nonclustered GUID key with a self-reference: SuperAreaId points to another Area row, so
        /// areas form a tree. GroupId defaults to the database function dbo.EmptyGuid, so that
        /// function must exist when the column is created.
        /// </summary>
        private void Area()
        {
            DbTable t = new DbTable();

            t.TableName = "Area";
            t.PrimaryKey.IsClustered = false;

            t.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            t.Columns.AddUniqueIdentifierColumn("SuperAreaId", true);
            t.Columns.AddNVarCharColumn("Description", 50);
            t.Columns.AddBitColumn("IsActive", true, false);
            t.Columns.AddIntColumn("UpdateNumber", 0, false);
            t.Columns.AddBitColumn("IsSpecificEmployeeTypes", false, false);
            t.Columns.AddNVarCharColumn("ADesc", 6, true).AddDescription("Abbreviated Description");
            t.Columns.AddTinyIntColumn("RevenueNeutral", 0, true);
            t.Columns.AddUniqueIdentifierColumn("SiteId", true);
            t.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            t.Columns.AddUniqueIdentifierColumn("RevenueSiteId", true);
            t.Columns.AddUniqueIdentifierColumn("RevenueLocationId", true);
            t.Columns.AddTinyIntColumn("ProvisionType", 0).AddDescription("0=None,1=Server,2=Group");
            // The unique key covers Description together with SiteId, so two areas may share a
            // description only under different SiteId values. SQL Server treats NULLs as equal in
            // a unique constraint, so two areas with the same description and a NULL SiteId
            // collide.
            UniqueKeyConstraint uc = (UniqueKeyConstraint)t.AddUniqueConstraint("IX_" + t.TableName + "_Desc_Unique");
            uc.IsClustered = false;
            uc.Columns.AddColumn("Description");
            uc.Columns.AddColumn("SiteId");
            uc.FillFactor = 90;


            DbIndex ix = t.AddIndex("IX_" + t.TableName + "_UN");
            ix.IsUnique = false;
            ix.Columns.AddColumn("UpdateNumber", false);
            ix.FillFactor = 90;

            // This index is named just SuperAreaId, without the IX_ prefix used elsewhere; the
            // name is taken as it stands.
            ix = t.AddIndex("SuperAreaId");
            ix.IsUnique = false;
            ix.IsClustered = false;
            ix.Columns.AddColumn("SuperAreaId", false);
            ix.FillFactor = 90;

            // The name resolves to FK_Area_Area. With NoAction on delete, an area that other areas
            // still name as SuperAreaId cannot be deleted until those children are moved or
            // removed.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Area";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("SuperAreaId");
            fk.DeleteRule = DbConstraintRule.NoAction;
            fk.UpdateRule = DbConstraintRule.NoAction;

            this.Tables.Add(t);
        }

        /// <summary>
        /// Link table with a composite clustered key of (AreaId, EmployeeTypeID), so each pair
        /// appears at most once.
        /// </summary>
        private void AreaEmployeeType()
        {
            DbTable t = new DbTable();

            t.TableName = "AreaEmployeeType";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;


            t.Columns.AddPKColumn("AreaId", "UNIQUEIDENTIFIER");
            t.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
            t.Columns.AddBitColumn("IsSelected", false, false);
            t.Columns.AddIntColumn("UpdateNumber", 0, false);

            // Both foreign keys cascade on delete: removing an Area or an EmployeeType row removes
            // its link rows as well. Updates are not cascaded.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.ForeignKeyTable = t.TableName;
            fk.ForeignColumns.AddColumn("AreaId");
            fk.PrimaryKeyTable = "Area";
            fk.PrimaryColumns.AddColumn("ID");
            fk.ConstraintName = "FKAreaId";
            fk.DeleteRule = DbConstraintRule.Cascade;
            fk.UpdateRule = DbConstraintRule.NoAction;
  
            fk = t.AddReferentialConstraint();
            fk.ForeignKeyTable = t.TableName;
            fk.ForeignColumns.AddColumn("EmployeeTypeID");
            fk.PrimaryKeyTable = "EmployeeType";
            fk.PrimaryColumns.AddColumn("ID");
            fk.ConstraintName = "FKEmployeeTypeID";
            fk.DeleteRule = DbConstraintRule.Cascade;
            fk.UpdateRule = DbConstraintRule.NoAction;

            this.Tables.Add(t);
        }

        /// <summary>
        /// The five-part key means one row per week ending, group, area, hour and ActualsIndicator,
        /// so the same area and hour can hold two rows, one for each bit value 0 and 1.
        /// WeekendingDate defaults to GETDATE() and GroupId to dbo.EmptyGuid().
        /// </summary>
        private void AreaHourlyWages()
        {
            DbTable t = new DbTable();
            t.TableName = "AreaHourlyWages";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;
            t.PrimaryKey.ConstraintName = "PK_" + t.TableName;

            t.Columns.AddPKColumn("WeekendingDate", "SMALLDATETIME", "GETDATE()");
            t.Columns.AddPKColumn("GroupId", "UniqueIdentifier", "dbo.EmptyGuid()");
            t.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            t.Columns.AddPKColumn("DateHour", "SMALLDATETIME");
            t.Columns.AddPKColumn("ActualsIndicator", "BIT");
            t.Columns.AddMoneyColumn("TotalWages", 0.0M, false);

            // Resolves to FK_AreaHourlyWages_Area and cascades both delete and update, so deleting
            // an area removes all its hourly wage rows.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Area";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("AreaId");
            fk.DeleteRule = DbConstraintRule.Cascade;
            fk.UpdateRule = DbConstraintRule.Cascade;

            // The index covers WeekendingDate then GroupId, which are the first two key columns.
            DbIndex ix = t.AddIndex("IX_" + t.TableName + "_WeeklyStatus");
            ix.Columns.AddColumn("WeekendingDate", false);
            ix.Columns.AddColumn("GroupId", false);
            this.Tables.Add(t);
        }

        /// <summary>
        /// Composite key (AreaId, RevenueStreamId) allows at most one percentage per area and
        /// stream.
        /// </summary>
        private void AreaRevenueStreams()
        {
            DbTable t = new DbTable();

            t.TableName = "AreaRevenueStreams";
            t.PrimaryKey.IsClustered = true;
            t.PrimaryKey.FillFactor = 90;
            t.PrimaryKey.ConstraintName = "PK_AreaRevenueStreams";

            t.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            t.Columns.AddPKColumn("RevenueStreamId", "UniqueIdentifier");
            // NUMERIC with precision 5 and scale 4 holds one digit before the decimal point, so
            // values run up to 9.9999; a quarter share is stored as 0.2500.
            t.Columns.AddNumericColumn("RevenuePercent", 0, false, 5, 4);

            // Deleting an area cascades to its stream shares, while the second key uses NoAction,
            // so a revenue stream still referenced here cannot be deleted.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Area";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("AreaId");
            fk.DeleteRule = DbConstraintRule.Cascade;
            fk.UpdateRule = DbConstraintRule.NoAction;

            fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "RevenueStream";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("RevenueStreamId");
            fk.DeleteRule = DbConstraintRule.NoAction;
            fk.UpdateRule = DbConstraintRule.NoAction;

            this.Tables.Add(t);
        }
        
        /// <summary>
        /// Stores the initial and the adjusted start, end and two break pairs side by side. These
        /// are SMALLDATETIME, which SQL Server keeps to the minute, while AuditDateTime is DATETIME
        /// with finer precision.
        /// </summary>
        private void AuditTAAdjustments()
        {
            DbTable t = new DbTable();
            t.TableName = "AuditTAAdjustments";

            t.Columns.AddPKColumn("Id", "UniqueIdentifier");
            // UserId defaults to dbo.EmptyGuid() rather than being nullable, so a row without a
            // user still holds a value.
            t.Columns.AddUniqueIdentifierColumn("UserId", "[dbo].[EmptyGuid]()");
            t.Columns.AddIntColumn("SourceId", 0);
            t.Columns.AddUniqueIdentifierColumn("AdjustReasonId", true);
            t.Columns.AddDateTimeColumn("AuditDateTime", true);
            t.Columns.AddSmallDateTimeColumn("InitialStartTime", true);
            t.Columns.AddSmallDateTimeColumn("InitialEndTime", true);
            t.Columns.AddSmallDateTimeColumn("InitialBreakStart1", true);
            t.Columns.AddSmallDateTimeColumn("InitialBreakEnd1", true);
            t.Columns.AddSmallDateTimeColumn("InitialBreakStart2", true);
            t.Columns.AddSmallDateTimeColumn("InitialBreakEnd2", true);
            t.Columns.AddSmallDateTimeColumn("AdjStartTime", true);
            t.Columns.AddSmallDateTimeColumn("AdjEndTime", true);
            t.Columns.AddSmallDateTimeColumn("AdjBreakStart1", true);
            t.Columns.AddSmallDateTimeColumn("AdjBreakEnd1", true);
            t.Columns.AddSmallDateTimeColumn("AdjBreakStart2", true);
            t.Columns.AddSmallDateTimeColumn("AdjBreakEnd2", true);
            t.Columns.AddUniqueIdentifierColumn("AreaId", false);
            t.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            t.Columns.AddUniqueIdentifierColumn("RosterDetailId", true);
            t.Columns.AddTinyIntColumn("AdjustmentType", 0, false);

            // Only AdjustReasonId is tied to another table, here Code; the name resolves to
            // FK_AuditTAAdjustments_Code_AdjustReasonId. AreaId, EmployeeId and RosterDetailId
            // carry no foreign key in this model.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Code";
            fk.ForeignKeyTable = t.TableName;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("AdjustReasonId");
            fk.UpdateRule = DbConstraintRule.NoAction;
            fk.DeleteRule = DbConstraintRule.NoAction;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable + "_AdjustReasonId";

            this.Tables.Add(t);
        }
        
        /// <summary>
        /// Keyed by an INT FaceId, with eighteen required VARCHAR(900) data columns per row.
        /// </summary>
        private void AxezeFaceId()
        {
            DbTable t = new DbTable();

            t.TableName = "AxezeFaceId";


            t.Columns.AddPKColumn("FaceId", "INT");
            t.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            t.Columns.AddUniqueIdentifierColumn("GroupId", false);
            t.Columns.AddIntColumn("Authority", 0, false);

            t.Columns.AddVarCharColumn("FaceData1", 900, false);
            t.Columns.AddVarCharColumn("FaceData2", 900, false);
            t.Columns.AddVarCharColumn("FaceData3", 900, false);
            t.Columns.AddVarCharColumn("FaceData4", 900, false);
            t.Columns.AddVarCharColumn("FaceData5", 900, false);
            t.Columns.AddVarCharColumn("FaceData6", 900, false);
            t.Columns.AddVarCharColumn("FaceData7", 900, false);
            t.Columns.AddVarCharColumn("FaceData8", 900, false);
            t.Columns.AddVarCharColumn("FaceData9", 900, false);
            t.Columns.AddVarCharColumn("FaceData10", 900, false);
            t.Columns.AddVarCharColumn("FaceData11", 900, false);
            t.Columns.AddVarCharColumn("FaceData12", 900, false);
            t.Columns.AddVarCharColumn("FaceData13", 900, false);
            t.Columns.AddVarCharColumn("FaceData14", 900, false);
            t.Columns.AddVarCharColumn("FaceData15", 900, false);
            t.Columns.AddVarCharColumn("FaceData16", 900, false);
            t.Columns.AddVarCharColumn("FaceData17", 900, false);
            t.Columns.AddVarCharColumn("FaceData18", 900, false);


            // Resolves to FK_AxezeFaceId_Employee and cascades delete and update, so removing an
            // employee removes that employee's row here.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Employee";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable;
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("EmployeeId");
            fk.DeleteRule = DbConstraintRule.Cascade;
            fk.UpdateRule = DbConstraintRule.Cascade;
			
			// Unique on EmployeeId alone, so each employee has at most one row in this table.
			UniqueKeyConstraint uc = t.AddUniqueConstraint("IX_" + t.TableName + "_Employee_Unique");
      		uc.Columns.AddColumn("EmployeeId", false);
            uc.FillFactor = 90;
            uc.IsClustered = false;
            
            this.Tables.Add(t);
         }

        /// <summary>
        /// Header table; BreakTimeSetupDetails rows point to its Id.
        /// </summary>
        private void BreakTimeSetup()
        {
            DbTable t = new DbTable();

            t.TableName = "BreakTimeSetup";

            t.Columns.AddPKColumn("Id", "UniqueIdentifier");
            t.Columns.AddVarCharColumn("Description", 50);

            this.Tables.Add(t);
        }

        /// <summary>
        /// One row per configured break of a setup, linked through BreakTimeSetupId. BreakNumber is
        /// a TINYINT, so it ranges 0 to 255, and the minute fields are SMALLINT with a default of
        /// 0.
        /// </summary>
        private void BreakTimeSetupDetails()
        {
            DbTable t = new DbTable();

            t.TableName = "BreakTimeSetupDetails";

            t.Columns.AddPKColumn("Id", "UniqueIdentifier");
            t.Columns.AddUniqueIdentifierColumn("BreakTimeSetupId", false);
            t.Columns.AddTinyIntColumn("BreakNumber", 0).AddDescription("Break Number");
            t.Columns.AddBitColumn("IsEnabled", false);
            t.Columns.AddSmallIntColumn("MinutesWorked", 0).AddDescription("The number of minutes worked");
            t.Columns.AddBitColumn("IsFromStartOfDay", false).AddDescription("The starting point from which to calculate the number of minutes in the day");
            t.Columns.AddSmallIntColumn("Entitlement", 0).AddDescription("THe minimum break minutes");
            t.Columns.AddBitColumn("IsPaid", false).AddDescription("Indicates whether the break is unpaid or paid.");
            t.Columns.AddSmallIntColumn("DefaultMinutesAfterRestart", 0).AddDescription("The number of minutes after the end of the previous start/restart time to insert break with forced function");
            
            // Delete cascades from the header, so removing a BreakTimeSetup row removes all of its
            // detail rows; updates to the header Id are not cascaded.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "BreakTimeSetup";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_BreakTimeSetup_BreakTimeSetupDetails";
            fk.PrimaryColumns.AddColumn("Id");
            fk.ForeignColumns.AddColumn("BreakTimeSetupId");
            fk.UpdateRule = DbConstraintRule.NoAction;
            fk.DeleteRule = DbConstraintRule.Cascade;


            this.Tables.Add(t);

        }

        /// <summary>
        /// Nonclustered GUID key; both dates are required SMALLDATETIME values.
        /// </summary>
        private void CalendarBlockedRequestRange()
        {
            DbTable t = new DbTable();

            t.TableName = "CalendarBlockedRequestRange";
            t.PrimaryKey.IsClustered = false;

            t.Columns.AddPKColumn("Id", "UniqueIdentifier");
            t.Columns.AddSmallDateTimeColumn("StartDate", false);
            t.Columns.AddSmallDateTimeColumn("EndDate", false);
            t.Columns.AddUniqueIdentifierColumn("SiteId", false);

            // The site is an Area row: SiteId must match an existing Area Id. NoAction blocks
            // deleting an area that still has blocked ranges.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Area";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_CalendarBlockedRequestRange_SiteId";
            fk.PrimaryColumns.AddColumn("Id");
            fk.ForeignColumns.AddColumn("SiteId");
            fk.UpdateRule = DbConstraintRule.NoAction;
            fk.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(t);
        }

        /// <summary>
        /// One row per employee per calendar date, with a nonclustered GUID key defaulting to
        /// NewId(). CalendarDate and ProcessedInWeekending default to 1 January 1900 rather than
        /// being nullable.
        /// </summary>
        private void CalendarEmployee()
        {
            DbTable t = new DbTable();

            t.TableName = "CalendarEmployee";
            t.PrimaryKey.IsClustered = false;

            t.Columns.AddPKColumn("Id", "UniqueIdentifier", "NewId()");
            t.Columns.AddSmallDateTimeColumn("CalendarDate", new DateTime(1900, 1, 1), false);
            t.Columns.AddUniqueIdentifierColumn("EmployeeId", "[dbo].[EmptyGuid]()", false);
            t.Columns.AddIntColumn("DayTypeID", true);
            t.Columns.AddVarCharColumn("UserComments", 4000, true);
            t.Columns.AddIntColumn("UpdateNumber", 0, false);

            t.Columns.AddBitColumnNoDefault("NAFullDay", true);
            t.Columns.AddIntColumn("NAStartTime", true);
            t.Columns.AddIntColumn("NAEndTime", true);
            t.Columns.AddBitColumnNoDefault("NAPaid", true);
            t.Columns.AddUniqueIdentifierColumn("NAPaidAreaId", true);
            t.Columns.AddBitColumn("NAPaidInAdvance", false);
            // NUMERIC(6,2) allows values up to 9999.99, for example 1.50.
            t.Columns.AddNumericColumn("NAPaidLoading", true, 6, 2);
            t.Columns.AddTinyIntColumn("NALoadingTypeIndicator", true);
            t.Columns.AddSmallDateTimeColumn("ProcessedInWeekending", new DateTime(1900, 1, 1), false);
            t.Columns.AddTinyIntColumn("Status", false);
            t.Columns.AddBitColumn("IsRequested", false);
            t.Columns.AddBitColumn("IsCancelled", false);
            t.Columns.AddUniqueIdentifierColumn("ApprovedBy", true);
            t.Columns.AddSmallDateTimeColumn("ApprovedDate", true);
            // Decimal with precision 9 and scale 4 holds up to 99999.9999 hours, with 0 as the
            // default.
            t.Columns.AddDecimalColumn("LeaveHours", 0, false, 9, 4);

            // The column is kept in a variable so a handler can be attached:
            // WorkforceFunctions.OnAfterAddCalendarEmployee_WorkingHoursCategoryId runs whenever
            // this column raises its OnAfterAddColumn event.
            DbColumn dtCol = t.Columns.AddUniqueIdentifierColumn("WorkingHoursCategoryId", true);
            dtCol.OnAfterAddColumn += new ColumnChangeEvent(WorkforceFunctions.OnAfterAddCalendarEmployee_WorkingHoursCategoryId);

            t.Columns.AddBitColumn("IsCertificateRequired", false).AddDescription("Employee is required to provide a sick certificate");

            // StdDayTypeCodeId is not declared among the columns above; it is only registered by
            // name in the table's MarkedForDeath collection.
            t.MarkedForDeath.AddColumn("StdDayTypeCodeId");

            DbIndex ix = t.AddIndex("IX_" + t.TableName + "_1_DayTypes");
            ix.IsUnique = false;
            ix.Columns.AddColumn("WorkingHoursCategoryId", false);
            ix.Columns.AddColumn("DayTypeId", false);
            ix.FillFactor = 0;

            ix = t.AddIndex("IX_" + t.TableName + "_CalDate_DayType");
            ix.IsUnique = false;
            ix.Columns.AddColumn("CalendarDate", false);
            ix.Columns.AddColumn("DayTypeId", false);
            ix.FillFactor = 0;

            ix = t.AddIndex("IX_" + t.TableName + "_CalendarDate");
            ix.IsUnique = false;
            ix.Columns.AddColumn("CalendarDate", false);
            ix.FillFactor = 0;

            ix = t.AddIndex("IX_" + t.TableName + "_DayType");
            ix.IsUnique = false;
            ix.Columns.AddColumn("DayTypeId", false);
            ix.FillFactor = 90;

            ix = t.AddIndex("IX_" + t.TableName + "_NAPaidAreaId");
            ix.IsUnique = false;
            ix.Columns.AddColumn("NAPaidAreaId", false);
            ix.FillFactor = 0;

            // Deleting a DayType cascades, so every employee calendar row using that day type is
            // deleted with it.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "DayType";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_Calendar_Employee_Calendar_EmpDayType";
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("DayTypeID");
            fk.UpdateRule = DbConstraintRule.NoAction;
            fk.DeleteRule = DbConstraintRule.Cascade;

            // Both rules cascade, so a change to or deletion of an Employee ID carries through to
            // that employee's calendar rows.
            fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Employee";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_Calendar_Employee_Employee";
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("EmployeeId");
            fk.UpdateRule = DbConstraintRule.Cascade;
            fk.DeleteRule = DbConstraintRule.Cascade;

            // The unique key is (CalendarDate, EmployeeId), with CalendarDate set to descending
            // order, so an employee can have only one row per date.
            UniqueKeyConstraint ukc = t.AddUniqueConstraint("UX_CalendarEmployee_CalendarDate_EmployeeId");
            ukc.Columns.Add(new DbColumn() { ColumnName = "CalendarDate", IsAscending = false });
            ukc.Columns.Add(new DbColumn() { ColumnName = "EmployeeId" });

            this.Tables.Add(t);


        }
        
        /// <summary>
        /// Calendars form a tree through the nullable SuperCalendarId, which points to another
        /// Calendar row.
        /// </summary>
        private void Calendar()
        {
            DbTable t = new DbTable();

            t.TableName = "Calendar";

            t.Columns.AddPKColumn("Id", "UniqueIdentifier");
            t.Columns.AddNVarCharColumn("Description", 50);
            t.Columns.AddUniqueIdentifierColumn("SuperCalendarId", true);

            this.Tables.Add(t);

            // Resolves to FK_Calendar_Calendar_CalendarId. NoAction means a calendar still named
            // as SuperCalendarId by another row cannot be deleted or have its ID changed.
            ReferentialConstraint fk = t.AddReferentialConstraint();
            fk.PrimaryKeyTable = "Calendar";
            fk.ForeignKeyTable = t.TableName;
            fk.ConstraintName = "FK_" + t.TableName + "_" + fk.PrimaryKeyTable + "_CalendarId";
            fk.PrimaryColumns.AddColumn("ID");
            fk.ForeignColumns.AddColumn("SuperCalendarId");
            fk.UpdateRule = DbConstraintRule.NoAction;
            fk.DeleteRule = DbConstraintRule.NoAction;
        }
    };
}
