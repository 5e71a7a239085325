/*
 * Each private method builds one table definition and registers it in the inherited Tables
 * collection, which is the only state they share. Each method creates a DbTable, names it after
 * the method, sets its primary key options, adds columns, then adds indexes, unique keys and
 * foreign keys as needed. The methods never call one another, so a reference to another table is
 * only the table name as a string: Calendar, Code, Employee, DayType and so on. Renaming a table
 * means updating every string that refers to it. Most foreign key names are built by joining
 * "FK_", the child table and the parent table, so they follow any rename.
 */
using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema : Database
    {
        /// <summary>
        /// Dated calendar entries, one per date within each calendar. Of the GUID keys in this
        /// file, only this Id is given a column default, NewId().
        /// </summary>
        private void CalendarPublic()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "CalendarPublic";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.PrimaryKey.ConstraintName = "PK_Calendar_Public";

            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier", "NewId()");
            tbl.Columns.AddSmallDateTimeColumn("CalendarDate", new System.DateTime(1900, 1, 1), false);
            // The default is a call to the database function [dbo].[EmptyGuid]() rather than a
            // literal. SQL Server needs that function to exist before a default that calls it can
            // be created.
            tbl.Columns.AddUniqueIdentifierColumn("CalendarId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddIntColumn("DayTypeCodeID", false);
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddIntColumn("StartTime", 0);
            // This method adds the table before it configures the foreign key and unique key
            // below. The other methods add their table last.
            this.Tables.Add(tbl);

            ReferentialConstraint rc = tbl.AddReferentialConstraint();

            rc.PrimaryKeyTable = "Calendar";
            rc.ForeignKeyTable = tbl.TableName;
            // This gives "FK_CalendarPublic_Calendar_CalendarId". It reads rc.PrimaryKeyTable, so
            // it must come after that value is set.
            rc.ConstraintName = "FK_" + tbl.TableName + "_" + rc.PrimaryKeyTable + "_CalendarId";
            rc.PrimaryColumns.AddColumn("ID");
            rc.ForeignColumns.AddColumn("CalendarId");
            rc.UpdateRule = DbConstraintRule.None;
            // Deleting a Calendar row removes its CalendarPublic rows. UpdateRule None means a
            // change to Calendar.ID is not carried down.
            rc.DeleteRule = DbConstraintRule.Cascade; //--- RI2

            // Add UNIQUEKEY CONSTRAINT 
            UniqueKeyConstraint uk = tbl.AddUniqueConstraint("UX_CalendarDate_CalendarId");
            // Together with the next column, this allows each CalendarDate at most once per
            // CalendarId. The date is listed with IsAscending false, and CalendarId keeps the
            // DbColumn default.
            uk.Columns.Add(new DbColumn { ColumnName = "CalendarDate", IsAscending = false });
            uk.Columns.Add(new DbColumn { ColumnName = "CalendarId" });
        }

        /// <summary>
        /// A code list that refers to itself: a row can point to a master row in the same table
        /// through CodesMasterID.
        /// </summary>
        private void Code()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "Code";
            // The key is nonclustered because the CodesMaster index below is clustered, and SQL
            // Server allows only one clustered index per table.
            tbl.PrimaryKey.IsClustered = false;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.PrimaryKey.ConstraintName = "PK_Codes";

            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("CodesMasterID", true);
            tbl.Columns.AddNVarCharColumn("Description", 100, false);
            tbl.Columns.AddTinyIntColumn("Sequence", 0, false);
            tbl.Columns.AddBitColumn("IsStatic", true, true);
            tbl.Columns.AddBitColumn("IsNoLongerUsed", false, false);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);

            // Clustering on CodesMasterID stores the codes of one master next to each other.
            // Unlike the other names here, "CodesMaster" is a fixed string that does not start
            // with "IX_".
            DbIndex idx = tbl.AddIndex("CodesMaster");
            idx.IsClustered = true;
            idx.Columns.AddColumn("CodesMasterID", false);
            idx.FillFactor = 90;

            // The name resolves to "IX_Code".
            idx = tbl.AddIndex("IX_" + tbl.TableName);
            idx.IsUnique = false;
            idx.Columns.AddColumn("Description", false);
            idx.FillFactor = 90;
            idx.IsClustered = false;

            ReferentialConstraint rc = tbl.AddReferentialConstraint();
            // Parent and child are both Code, so a set CodesMasterID must match an existing
            // Code.ID. With both rules None, deleting or re-keying a master row is not carried
            // down to its children.
            rc.PrimaryKeyTable = "Code";
            rc.ForeignKeyTable = tbl.TableName;
            rc.ConstraintName = "FK_Codes_Codes";
            rc.PrimaryColumns.AddColumn("ID");
            rc.ForeignColumns.AddColumn("CodesMasterID");
            rc.UpdateRule = DbConstraintRule.None;
            rc.DeleteRule = DbConstraintRule.None;

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A key/value settings table with a GroupId. No PrimaryKey clustering, fill factor or
        /// constraint name is set, so these stay at the DbTable defaults. No indexes or constraints
        /// are added.
        /// </summary>
        private void Config()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "Config";
            tbl.Columns.AddPKColumn("ConfigId", "UniqueIdentifier");
            tbl.Columns.AddVarCharColumn("ConfigKey", 255, false);
            // The length is int.MaxValue (2147483647), not a bounded size like ConfigKey's 255.
            tbl.Columns.AddVarCharColumn("ConfigValue", int.MaxValue, true);
            tbl.Columns.AddVarCharColumn("ConfigName", 50, false);
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// An int-keyed list of day kinds that carries leave flags. The leave audit log below
        /// refers to it through DayTypeId.
        /// </summary>
        private void DayType()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "DayType";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;
            // This constraint name is a fixed string and is not built from TableName, so renaming
            // the table leaves it unchanged.
            tbl.PrimaryKey.ConstraintName = "PK_Calendar_EmpDayType";

            tbl.Columns.AddPKColumn("ID", "INT");
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            // These three flags use AddBitColumnNoDefault. The AddBitColumn flags further down
            // pass a value as their second argument, for example true for Active.
            tbl.Columns.AddBitColumnNoDefault("IsAvailable", false);
            tbl.Columns.AddBitColumnNoDefault("InPlanningList", false);
            tbl.Columns.AddBitColumnNoDefault("InHistoricalList", false);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddBitColumn("IsLeave", false, false);
            tbl.Columns.AddBitColumn("IsLeavePaid", false, false);
            tbl.Columns.AddNumericColumn("LeaveLoading", 0, false, 6, 2);
            tbl.Columns.AddTinyIntColumn("TypeIndicator", 0, false);
            tbl.Columns.AddBitColumn("Active", true, false);
            tbl.Columns.AddBitColumn("IsKioskLeaveRequest", false);
            tbl.Columns.AddTinyIntColumn("ShowLiabilityAfterYears", 0);
            tbl.Columns.AddBitColumn("IsLiability", false);

            // Add a UNIQUE constraint on the Description
            UniqueKeyConstraint u = tbl.AddUniqueConstraint("IX_" + tbl.TableName + "_Desc_Unique");
            u.Columns.AddColumn("Description", false);
            u.FillFactor = 90;
            u.IsClustered = false;

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A minimal int-keyed lookup. No constraint name or fill factor is set, so both stay at
        /// the DbTable defaults.
        /// </summary>
        private void DeviceType()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "DeviceType";
            tbl.PrimaryKey.IsClustered = true;
            tbl.Columns.AddPKColumn("ID", "INT", false);
            tbl.Columns.AddVarCharColumn("Description", 50, false);

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// The widest table here, with nine foreign keys and two column event hooks. Of the foreign
        /// keys, only the Calendar one uses Cascade.
        /// </summary>
        private void Employee()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "Employee";
            // None of the indexes below sets IsClustered to true.
            tbl.PrimaryKey.IsClustered = false;

            tbl.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", true);
            tbl.Columns.AddUniqueIdentifierColumn("SalutationCodeID", false);
            tbl.Columns.AddNVarCharColumn("FirstName", 50, false);
            tbl.Columns.AddNVarCharColumn("LastName", 50, false);
            tbl.Columns.AddSmallDateTimeColumn("DOB", true);
            tbl.Columns.AddNVarCharColumn("Address1", 50, false);
            tbl.Columns.AddNVarCharColumn("Address2", 50, true);
            // The add call returns the new column, which is kept so the WorkforceFunctions handler
            // can be attached to this column's OnBeforeColumnChange event only.
            var state = tbl.Columns.AddUniqueIdentifierColumn("State", false);
            state.OnBeforeColumnChange += new ColumnChangeEvent(WorkforceFunctions.OnBeforeChangeEmployee_State);
            tbl.Columns.AddNVarCharColumn("PhoneHome", 50, true);
            tbl.Columns.AddNVarCharColumn("PhoneMobile", 50, true);
            tbl.Columns.AddNVarCharColumn("ContactName", 50, true);
            tbl.Columns.AddNVarCharColumn("ContactPhone", 50, true);
            tbl.Columns.AddIntColumn("EmployStatusCodeID", false);
            tbl.Columns.AddBitColumn("IsAlwaysAvailable", false, false);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddBitColumnNoDefault("IsDutyManager", true);
            tbl.Columns.AddTinyIntColumn("WorkTypeId", true);
            tbl.Columns.AddMoneyColumn("SalaryWeeklyAmount", true);
            tbl.Columns.AddTinyIntColumn("FullTimeRosterCycleId", true);
            tbl.Columns.AddIntColumn("FullTimeHoursPerWeek", true);
            tbl.Columns.AddSmallDateTimeColumn("StartDate", true);
            tbl.Columns.AddNumericColumn("PreferredHours", true, 6, 2);
            tbl.Columns.AddIntColumn("PayrollReportingId", true);
            tbl.Columns.AddBitColumn("LimitByArea", false);
            tbl.Columns.AddVarCharColumn("Comments", 4000, true);
            tbl.Columns.AddBitColumn("Sex", false, false);
            tbl.Columns.AddNVarCharColumn("Suburb", 50, true);
            tbl.Columns.AddNVarCharColumn("PCode", 50, true);
            tbl.Columns.AddUniqueIdentifierColumn("TaxId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddUniqueIdentifierColumn("DefaultAreaId", true);
            tbl.Columns.AddUniqueIdentifierColumn("WageAwardId", true);
            tbl.Columns.AddBitColumn("IntegratePOS", false, true);
            tbl.Columns.AddNVarCharColumn("GivenNames", 50, true);
            tbl.Columns.AddNVarCharColumn("Email", 255, true);
            tbl.Columns.AddBitColumn("PayrollExtras", false, false);
            tbl.Columns.AddNVarCharColumn("TFN", 9, true);
            tbl.Columns.AddBitColumn("EligibleSuper", false, false);
            tbl.Columns.AddUniqueIdentifierColumn("SuperFund", true);
            tbl.Columns.AddNVarCharColumn("MemberNumber", 15, true);
            tbl.Columns.AddNVarCharColumn("PayMethod", 15, true);
            tbl.Columns.AddNVarCharColumn("BSBCode", 7, true);
            tbl.Columns.AddNVarCharColumn("AccountNumber", 15, true);
            tbl.Columns.AddNVarCharColumn("AccountName", 50, true);
            tbl.Columns.AddUniqueIdentifierColumn("ORideEntitlementId", true);
            tbl.Columns.AddNVarCharColumn("CountryCode", 50, true);
            tbl.Columns.AddIntColumn("HomeVenue", true);
            tbl.Columns.AddBitColumn("ORideFingerPrint", false, true);
            tbl.Columns.AddUniqueIdentifierColumn("WorkingHoursId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddUniqueIdentifierColumn("PointOfSaleUserId", true);
            // The same approach as for State, but here the handler is attached to OnAfterAddColumn
            // on the TerminationDate column.
            var termDate = tbl.Columns.AddDateTimeColumn("TerminationDate", true);
            termDate.OnAfterAddColumn += new ColumnChangeEvent(WorkforceFunctions.OnAfterAddEmployee_TerminatedDate);
            tbl.Columns.AddBitColumn("ReceiveEmail", false, false);
            tbl.Columns.AddBitColumn("ReceiveSMS", false, false);
            tbl.Columns.AddTinyIntColumn("PayrollCycleId", 0);
            tbl.Columns.AddUniqueIdentifierColumn("CalendarId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddUniqueIdentifierColumn("SecUserId", true);
            tbl.Columns.AddUniqueIdentifierColumn("VisaId", true);
            tbl.Columns.AddUniqueIdentifierColumn("ImageId", true);

            // These index names resolve to "IX_Employee", "IX_Employee_1",
            // "IX_Employee_2_DefaultAreaId" and so on. This first index covers FirstName, then
            // LastName.
            DbIndex idx = tbl.AddIndex("IX_" + tbl.TableName);
            idx.IsUnique = false;
            idx.Columns.AddColumn("FirstName", false);
            idx.Columns.AddColumn("LastName", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_1");
            idx.IsUnique = false;
            idx.Columns.AddColumn("EmployStatusCodeID", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_2_DefaultAreaId");
            idx.IsUnique = false;
            idx.Columns.AddColumn("DefaultAreaId", false);
            // This index uses fill factor 0, while the other Employee indexes use 90.
            idx.FillFactor = 0;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_DOB");
            idx.IsUnique = false;
            idx.Columns.AddColumn("DOB", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_Status");
            idx.IsUnique = false;
            idx.Columns.AddColumn("EmployStatusCodeID", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_LimitByArea");
            idx.IsUnique = false;
            idx.Columns.AddColumn("LimitByArea", false);
            idx.FillFactor = 90;

            // The name resolves to "FK_Employee_Calendar_CalendarId". Because of the cascade,
            // deleting a Calendar deletes its Employee rows. Those deletes then cascade into
            // EmployeeAreas, EmployeeAvailability, EmployeeEmployeeType and
            // EmployeeLeaveEntitlement, whose Employee keys also cascade on delete.
            var rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Calendar";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable + "_CalendarId";
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("CalendarId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.Cascade; //--- RI2

            rConstraint = tbl.AddReferentialConstraint();
            // This gives "FK_Employee_TaxScales", joining TaxId to TaxId. TaxId is not nullable
            // and defaults to EmptyGuid(), so any stored TaxId, including the default, must match
            // a TaxScales row.
            rConstraint.PrimaryKeyTable = "TaxScales";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.PrimaryColumns.AddColumn("TaxId");
            rConstraint.ForeignColumns.AddColumn("TaxId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            rConstraint = tbl.AddReferentialConstraint();
            // Two foreign keys point at Code, so the _Salutation and _SuperFund suffixes keep
            // their names apart. Without them, both would be "FK_Employee_Code". The name is
            // assigned last and reads PrimaryKeyTable, which is already set by then.
            rConstraint.PrimaryKeyTable = "Code";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("SalutationCodeID");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable + "_Salutation";

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Code";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("SuperFund");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable + "_SuperFund";

            rConstraint = tbl.AddReferentialConstraint();
            // This resolves to "FK_Employee_WorkingHours_WorkingHours". WorkingHoursId defaults to
            // EmptyGuid() and is not nullable, so the default must also match a WorkingHours row.
            rConstraint.PrimaryKeyTable = "WorkingHours";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("WorkingHoursId");
            rConstraint.ForeignColumns.AddColumn("WorkingHoursId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable + "_WorkingHours";

            rConstraint = tbl.AddReferentialConstraint();
            // The suffix repeats the parent name, giving
            // "FK_Employee_ifPointOfSaleUser_ifPointOfSaleUser".
            rConstraint.PrimaryKeyTable = "ifPointOfSaleUser";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("Id");
            rConstraint.ForeignColumns.AddColumn("PointOfSaleUserId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable + "_ifPointOfSaleUser";

            rConstraint = tbl.AddReferentialConstraint();
            // This key and the two after it have no suffix. Each parent table is referenced only
            // once, so "FK_Employee_SecUser", "FK_Employee_EmployeeVisa" and "FK_Employee_Images"
            // stay distinct.
            rConstraint.PrimaryKeyTable = "SecUser";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.PrimaryColumns.AddColumn("Id");
            rConstraint.ForeignColumns.AddColumn("SecUserId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "EmployeeVisa";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.PrimaryColumns.AddColumn("Id");
            rConstraint.ForeignColumns.AddColumn("VisaId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Images";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.PrimaryColumns.AddColumn("Id");
            rConstraint.ForeignColumns.AddColumn("ImageId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A link table between employees and areas, keyed on both ids together, so each pair
        /// appears at most once.
        /// </summary>
        private void EmployeeAreas()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeAreas";
            tbl.PrimaryKey.IsClustered = false;
            tbl.PrimaryKey.FillFactor = 0;
            tbl.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("AreaId", "UNIQUEIDENTIFIER");
            tbl.PrimaryKey.ConstraintName = "PK_EmployeeAreas";

            var rConstraint = tbl.AddReferentialConstraint();
            // The two foreign keys differ on delete. Deleting an Employee removes its area links,
            // while deleting an Area is not carried down.
            rConstraint.PrimaryKeyTable = "Area";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_EmployeeAreas_Area";
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("AreaId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Employee";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_EmployeeAreas_Employee";
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("EmployeeId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.Cascade;   //--- RI2

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Availability slots for each employee and weekday. Because the key spans four columns,
        /// one employee can hold several slots on the same day that differ in StartTime or EndTime.
        /// </summary>
        private void EmployeeAvailability()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeAvailability";
            tbl.PrimaryKey.IsClustered = false;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("DayOfWeekCodeID", "TINYINT");
            tbl.Columns.AddPKColumn("StartTime", "INT");
            // EndTime is part of the key and is also the only key column given a default, "0".
            tbl.Columns.AddPKColumn("EndTime", "INT", "0");
            tbl.Columns.AddNVarCharColumn("AvailString", 50, true);

            // This index lists DayOfWeekCodeID before EmployeeId, the reverse of the key's order,
            // so rows can be found by weekday first.
            DbIndex idx = tbl.AddIndex("DOWCodeID");
            idx.IsUnique = false;
            idx.Columns.AddColumn("DayOfWeekCodeID", false);
            idx.Columns.AddColumn("EmployeeId", false);
            idx.FillFactor = 90;

            var rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Employee";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_EmployeeAvailability_Employee";
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("EmployeeId");
            // Of the Employee foreign keys in this file, only this one cascades updates: a changed
            // Employee.ID is carried into these rows. The others use UpdateRule None.
            rConstraint.UpdateRule = DbConstraintRule.Cascade; //--- RI2
            rConstraint.DeleteRule = DbConstraintRule.Cascade; //--- RI2

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Access cards for each employee, keyed on employee plus card number. The third argument,
        /// 20, is passed with the VARCHAR type. No foreign key to Employee is declared here.
        /// </summary>
        private void EmployeeCard()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeCard";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;

            tbl.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("CardNumber", "VARCHAR", 20);
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", true);

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Assigns employee types to employees, with a wage rate detail as part of the three-column
        /// key. Each of the four indexes covers one column.
        /// </summary>
        private void EmployeeEmployeeType()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeEmployeeType";
            tbl.PrimaryKey.IsClustered = false;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("WageRateDetailID", "UNIQUEIDENTIFIER");
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddBitColumnNoDefault("IsFirst", false);

            DbIndex idx = tbl.AddIndex("IX_" + tbl.TableName);
            idx.IsUnique = false;
            idx.Columns.AddColumn("EmployeeId", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_1");
            idx.IsUnique = false;
            idx.Columns.AddColumn("EmployeeTypeID", false);
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_UN");
            idx.IsUnique = false;
            // This is the only AddColumn call in this method that passes no second argument.
            idx.Columns.AddColumn("UpdateNumber");
            idx.FillFactor = 90;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_WRD");
            idx.IsUnique = false;
            idx.Columns.AddColumn("WageRateDetailID", false);
            idx.FillFactor = 90;

            ReferentialConstraint rc = tbl.AddReferentialConstraint();
            rc.PrimaryKeyTable = "Employee";
            rc.ForeignKeyTable = tbl.TableName;
            rc.ConstraintName = "FK_EmployeeEmployeeType_Employee";
            rc.PrimaryColumns.AddColumn("ID");
            rc.ForeignColumns.AddColumn("EmployeeId");
            rc.UpdateRule = DbConstraintRule.None;
            // Deleting an Employee removes its rows here. Deleting an EmployeeType is not carried
            // down. WageRateDetailID has no foreign key in this method.
            rc.DeleteRule = DbConstraintRule.Cascade; //--- RI2

            rc = tbl.AddReferentialConstraint();
            rc.PrimaryKeyTable = "EmployeeType";
            rc.ForeignKeyTable = tbl.TableName;
            rc.ConstraintName = "FK_EmployeeEmployeeType_EmployeeType";
            rc.PrimaryColumns.AddColumn("ID");
            rc.ForeignColumns.AddColumn("EmployeeTypeID");
            rc.UpdateRule = DbConstraintRule.None;
            rc.DeleteRule = DbConstraintRule.None;

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Default classifications for each employee. No foreign keys or indexes are declared.
        /// ReferenceId holds a duty or an area id depending on ReferenceTypeId, so a row with
        /// ReferenceTypeId 1 holds an Area id. A single foreign key could not point at both tables.
        /// </summary>
        private void EmployeeClassificationDefault()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeClassificationDefault";
            tbl.PrimaryKey.IsClustered = false;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("ReferenceTypeId", "SMALLINT").AddDescription("0 = Duty, 1 = Area");
            tbl.Columns.AddPKColumn("ReferenceId", "UNIQUEIDENTIFIER").AddDescription("Duty or Area Code");
            tbl.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
            tbl.Columns.AddPKColumn("WageRateDetailID", "UNIQUEIDENTIFIER");

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Pairs an employee with FPID values, with a clustered two-column key and no foreign keys.
        /// </summary>
        private void EmployeeFP()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeFP";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("FPID", "UniqueIdentifier");

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// A log of leave requests, one row per request, with from/to times, the requesting user
        /// and an optional CloudLeaveRequestId.
        /// </summary>
        private void EmployeeLeaveAuditLog()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeLeaveAuditLog";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;

            tbl.Columns.AddPKColumn("ID", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", false);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            tbl.Columns.AddIntColumn("DayTypeId", true);
            tbl.Columns.AddTinyIntColumn("RequestType", 0, false);
            tbl.Columns.AddDateTimeColumn("FromDateTime", false);
            tbl.Columns.AddDateTimeColumn("ToDateTime", false);
            tbl.Columns.AddDateTimeColumn("RequestedDateTime", false);
            tbl.Columns.AddVarCharColumn("Comment", 100, true);
            tbl.Columns.AddUniqueIdentifierColumn("UserId", true);
            tbl.Columns.AddUniqueIdentifierColumn("CloudLeaveRequestId", true);

            var rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Employee";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("EmployeeId");
            // This gives "FK_EmployeeLeaveAuditLog_Employee". The next two resolve the same way to
            // _DayType and _SecUser, each set after PrimaryKeyTable.
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "DayType";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("DayTypeId");
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.UpdateRule = DbConstraintRule.None;
            // Deleting a DayType removes its audit rows. The Employee and SecUser keys here use
            // DeleteRule None, so deleting an Employee is not carried into this table.
            rConstraint.DeleteRule = DbConstraintRule.Cascade;      //--- RI2

            rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "SecUser";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("UserId");
            rConstraint.ConstraintName = "FK_" + tbl.TableName + "_" + rConstraint.PrimaryKeyTable;
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.None;

            this.Tables.Add(tbl);
        }

        /// <summary>
        /// Links an employee to a LeaveEntitlementId from a StartDate onward. Only the Employee
        /// foreign key is declared, and it cascades on delete, so an employee's entitlement rows go
        /// with the employee.
        /// </summary>
        private void EmployeeLeaveEntitlement()
        {
            DbTable tbl = new DbTable();

            tbl.TableName = "EmployeeLeaveEntitlement";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;
            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddUniqueIdentifierColumn("LeaveEntitlementId", false);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            tbl.Columns.AddSmallDateTimeColumn("StartDate", false);

            // Add constraints
            var rConstraint = tbl.AddReferentialConstraint();
            rConstraint.PrimaryKeyTable = "Employee";
            rConstraint.ForeignKeyTable = tbl.TableName;
            rConstraint.ConstraintName = "FK_EmployeeLeaveEntitlement_Employee";
            rConstraint.PrimaryColumns.AddColumn("ID");
            rConstraint.ForeignColumns.AddColumn("EmployeeId");
            rConstraint.UpdateRule = DbConstraintRule.None;
            rConstraint.DeleteRule = DbConstraintRule.Cascade;      //--- RI2

            this.Tables.Add(tbl);
        }
    }
}
