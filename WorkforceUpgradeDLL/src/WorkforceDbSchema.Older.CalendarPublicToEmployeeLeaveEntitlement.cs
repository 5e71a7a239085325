/*
 * Defines part of a database schema in code: each private method builds one table definition and
 * adds it to the inherited Tables collection. A method names the table, sets its primary key
 * options, adds its columns, indexes and unique constraints, and declares its foreign keys.
 * Foreign keys refer to their target tables only by name, for example "Calendar", "Code",
 * "Employee" or "SecUser", so the tables they point to are defined by other methods. The methods
 * take no arguments, return nothing and share no state except base.Tables. Two Employee columns
 * also get event handlers from WorkforceFunctions attached to them.
 */
namespace WorkforceUpgrade.DLL
{
    using RENDALOR.Database.Comparator.Core;
    using System;
    using System.Runtime.CompilerServices;

    public partial class WorkforceDbSchema : Database
    {
        /// <summary>
        /// Builds CalendarPublic: rows keyed by a clustered GUID Id, each tied to a Calendar
        /// through CalendarId, and unique on the pair of date and calendar.
        /// </summary>
        private void CalendarPublic()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "CalendarPublic";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.PrimaryKey.ConstraintName = "PK_Calendar_Public";
            // The third argument, NewId(), is the SQL Server function that makes a new GUID. No
            // other primary key column in this file is given such an expression.
            table1.Columns.AddPKColumn("Id", "UniqueIdentifier", "NewId()");
            // The default date passed here is 1 January of year 0x76c, which is 1900.
            table1.Columns.AddSmallDateTimeColumn("CalendarDate", new DateTime(0x76c, 1, 1), false);
            // [dbo].[EmptyGuid]() is passed as a database default expression. Config.GroupId and
            // Employee's TaxId, WorkingHoursId and CalendarId use the same expression.
            table1.Columns.AddUniqueIdentifierColumn("CalendarId", "[dbo].[EmptyGuid]()", false);
            table1.Columns.AddIntColumn("DayTypeCodeID", false);
            table1.Columns.AddNVarCharColumn("Description", 50, false);
            table1.Columns.AddIntColumn("UpdateNumber", 0, false);
            // Unlike the calls above, this one passes no trailing true or false, so a shorter
            // overload of the helper is used.
            table1.Columns.AddIntColumn("StartTime", 0);
            // Here the table joins base.Tables before its foreign key and unique constraint are
            // declared. Code and Employee do the reverse and add the table last.
            base.Tables.Add(table1);
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Calendar";
            constraint1.ForeignKeyTable = table1.TableName;
            // The name is built by concatenation and comes out as
            // "FK_CalendarPublic_Calendar_CalendarId". PrimaryKeyTable must be assigned before
            // this line, or that part of the name would be missing.
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_CalendarId";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("CalendarId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            // With a cascading delete, removing a Calendar row also removes its CalendarPublic
            // rows. With NoAction on update, a change to Calendar.ID is not carried over.
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            // The database rejects a second row with the same CalendarDate and CalendarId, so each
            // calendar holds each date at most once.
            UniqueKeyConstraint constraint2 = table1.AddUniqueConstraint("UX_CalendarDate_CalendarId");
            // This column is created as a DbColumn object so that IsAscending can be set to false,
            // which puts CalendarDate in descending order within the constraint.
            constraint2.Columns.Add(new DbColumn { ColumnName = "CalendarDate", IsAscending = false });
            constraint2.Columns.Add(new DbColumn { ColumnName = "CalendarId" });
        }

        /// <summary>
        /// Builds the Code table, a list of codes in which CodesMasterID points at the ID of
        /// another Code row.
        /// </summary>
        private void Code()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "Code";
            // The primary key is nonclustered because the clustered index is placed on
            // CodesMasterID below. SQL Server allows only one clustered index per table.
            table1.PrimaryKey.IsClustered = false;
            table1.PrimaryKey.FillFactor = 90;
            table1.PrimaryKey.ConstraintName = "PK_Codes";
            // No default expression is given for ID, so new rows must supply their own GUID unless
            // DbTable adds a default.
            table1.Columns.AddPKColumn("ID", "UniqueIdentifier");
            // SQL Server checks a foreign key only for non-null values. So rows whose
            // CodesMasterID is null pass the self-referencing constraint declared below.
            table1.Columns.AddUniqueIdentifierColumn("CodesMasterID", true);
            table1.Columns.AddNVarCharColumn("Description", 100, false);
            table1.Columns.AddTinyIntColumn("Sequence", 0, false);
            table1.Columns.AddBitColumn("IsStatic", true, true);
            table1.Columns.AddBitColumn("IsNoLongerUsed", false, false);
            table1.Columns.AddIntColumn("UpdateNumber", 0, false);
            // This clustered index stores rows grouped by CodesMasterID, so the codes under one
            // master sit together.
            DbIndex index1 = table1.AddIndex("CodesMaster");
            index1.IsClustered = true;
            index1.Columns.AddColumn("CodesMasterID", false);
            // 0x5a is 90, the same fill factor used on the other indexes in this file.
            index1.FillFactor = 0x5a;
            // The same variable is reused to set up a second, nonclustered and non-unique index on
            // Description, named "IX_Code".
            index1 = table1.AddIndex("IX_" + table1.TableName);
            index1.IsUnique = false;
            index1.Columns.AddColumn("Description", false);
            index1.FillFactor = 90;
            index1.IsClustered = false;
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            // PrimaryKeyTable and ForeignKeyTable are both "Code", so the table refers to itself.
            // Because both rules are NoAction, deleting a code fails while other codes still name
            // it as their master.
            constraint1.PrimaryKeyTable = "Code";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_Codes_Codes";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("CodesMasterID");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds Config, a table of keys and values with a GUID key and a GroupId.
        /// </summary>
        private void Config()
        {
            // No clustering, fill factor or primary key constraint name is set here, so whatever
            // DbTable uses by default applies.
            DbTable table1 = new DbTable();
            table1.TableName = "Config";
            table1.Columns.AddPKColumn("ConfigId", "UniqueIdentifier");
            // 0xff is 255 characters.
            table1.Columns.AddVarCharColumn("ConfigKey", 0xff, false);
            // ConfigValue is declared through the generic AddColumn with the raw type string
            // "VARCHAR(MAX)", not through a typed helper.
            table1.Columns.AddColumn("ConfigValue", "VARCHAR(MAX)", true);
            table1.Columns.AddVarCharColumn("ConfigName", 50, false);
            table1.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds DayType, a table of day kinds keyed by INT, with leave and availability flags and
        /// a unique Description.
        /// </summary>
        private void DayType()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "DayType";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.PrimaryKey.ConstraintName = "PK_Calendar_EmpDayType";
            table1.Columns.AddPKColumn("ID", "INT");
            table1.Columns.AddNVarCharColumn("Description", 50, false);
            // These three bit columns use the NoDefault helper. The bit columns further down pass
            // a default value before the nullability argument.
            table1.Columns.AddBitColumnNoDefault("IsAvailable", false);
            table1.Columns.AddBitColumnNoDefault("InPlanningList", false);
            table1.Columns.AddBitColumnNoDefault("InHistoricalList", false);
            table1.Columns.AddIntColumn("UpdateNumber", 0, false);
            table1.Columns.AddBitColumn("IsLeave", false, false);
            table1.Columns.AddBitColumn("IsLeavePaid", false, false);
            // NUMERIC(6,2) holds six digits, two of them after the decimal point, so values run up
            // to 9999.99. The default is 0.
            table1.Columns.AddNumericColumn("LeaveLoading", 0M, false, 6, 2);
            table1.Columns.AddTinyIntColumn("TypeIndicator", 0, false);
            table1.Columns.AddBitColumn("Active", true, false);
            table1.Columns.AddBitColumn("IsKioskLeaveRequest", false);
            // ShowLiabilityAfterYears is a TINYINT, so it holds values from 0 to 255.
            table1.Columns.AddTinyIntColumn("ShowLiabilityAfterYears", 0);
            table1.Columns.AddBitColumn("IsLiability", false);
            // The name comes out as "IX_DayType_Desc_Unique". Despite the IX prefix this is a
            // unique constraint, so two day types cannot share a Description.
            UniqueKeyConstraint constraint1 = table1.AddUniqueConstraint("IX_" + table1.TableName + "_Desc_Unique");
            constraint1.Columns.AddColumn("Description", false);
            constraint1.FillFactor = 90;
            constraint1.IsClustered = false;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds DeviceType, an INT-keyed table with a single Description column and no indexes or
        /// foreign keys.
        /// </summary>
        private void DeviceType()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "DeviceType";
            table1.PrimaryKey.IsClustered = true;
            // The primary key is given false as its third argument, where other calls pass a
            // default expression string or nothing.
            table1.Columns.AddPKColumn("ID", "INT", false);
            table1.Columns.AddVarCharColumn("Description", 50, false);
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds Employee, the widest table here. It has a nonclustered GUID key, personal,
        /// payroll and bank columns, six indexes and eight foreign keys.
        /// </summary>
        private void Employee()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "Employee";
            table1.PrimaryKey.IsClustered = false;
            table1.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            table1.Columns.AddUniqueIdentifierColumn("GroupId", true);
            table1.Columns.AddUniqueIdentifierColumn("SalutationCodeID", false);
            table1.Columns.AddNVarCharColumn("FirstName", 50, false);
            table1.Columns.AddNVarCharColumn("LastName", 50, false);
            table1.Columns.AddSmallDateTimeColumn("DOB", true);
            table1.Columns.AddNVarCharColumn("Address1", 50, false);
            table1.Columns.AddNVarCharColumn("Address2", 50, true);
            // The returned column is kept in column1 so that an OnBeforeColumnChange handler can
            // be attached to State. The handler runs when the schema library raises that event for
            // this column.
            DbColumn column1 = table1.Columns.AddUniqueIdentifierColumn("State", false);
            column1.OnBeforeColumnChange += new ColumnChangeEvent(WorkforceFunctions.OnBeforeChangeEmployee_State);
            table1.Columns.AddNVarCharColumn("PhoneHome", 50, true);
            table1.Columns.AddNVarCharColumn("PhoneMobile", 50, true);
            table1.Columns.AddNVarCharColumn("ContactName", 50, true);
            table1.Columns.AddNVarCharColumn("ContactPhone", 50, true);
            table1.Columns.AddIntColumn("EmployStatusCodeID", false);
            table1.Columns.AddBitColumn("IsAlwaysAvailable", false, false);
            table1.Columns.AddIntColumn("UpdateNumber", 0, false);
            table1.Columns.AddBitColumnNoDefault("IsDutyManager", true);
            table1.Columns.AddTinyIntColumn("WorkTypeId", true);
            table1.Columns.AddMoneyColumn("SalaryWeeklyAmount", true);
            table1.Columns.AddTinyIntColumn("FullTimeRosterCycleId", true);
            table1.Columns.AddIntColumn("FullTimeHoursPerWeek", true);
            table1.Columns.AddSmallDateTimeColumn("StartDate", true);
            table1.Columns.AddNumericColumn("PreferredHours", true, 6, 2);
            table1.Columns.AddIntColumn("PayrollReportingId", true);
            table1.Columns.AddBitColumn("LimitByArea", false);
            // 0xfa0 is 4000 characters.
            table1.Columns.AddVarCharColumn("Comments", 0xfa0, true);
            table1.Columns.AddBitColumn("Sex", false, false);
            table1.Columns.AddNVarCharColumn("Suburb", 50, true);
            table1.Columns.AddNVarCharColumn("PCode", 50, true);
            table1.Columns.AddUniqueIdentifierColumn("TaxId", "[dbo].[EmptyGuid]()", false);
            table1.Columns.AddUniqueIdentifierColumn("DefaultAreaId", true);
            table1.Columns.AddUniqueIdentifierColumn("WageAwardId", true);
            table1.Columns.AddBitColumn("IntegratePOS", false, true);
            table1.Columns.AddNVarCharColumn("GivenNames", 50, true);
            table1.Columns.AddNVarCharColumn("Email", 0xff, true);
            table1.Columns.AddBitColumn("PayrollExtras", false, false);
            // TFN is capped at 9 characters.
            table1.Columns.AddNVarCharColumn("TFN", 9, true);
            table1.Columns.AddBitColumn("EligibleSuper", false, false);
            table1.Columns.AddUniqueIdentifierColumn("SuperFund", true);
            table1.Columns.AddNVarCharColumn("MemberNumber", 15, true);
            table1.Columns.AddNVarCharColumn("PayMethod", 15, true);
            table1.Columns.AddNVarCharColumn("BSBCode", 7, true);
            table1.Columns.AddNVarCharColumn("AccountNumber", 15, true);
            table1.Columns.AddNVarCharColumn("AccountName", 50, true);
            table1.Columns.AddUniqueIdentifierColumn("ORideEntitlementId", true);
            table1.Columns.AddNVarCharColumn("CountryCode", 50, true);
            table1.Columns.AddIntColumn("HomeVenue", true);
            table1.Columns.AddBitColumn("ORideFingerPrint", false, true);
            table1.Columns.AddUniqueIdentifierColumn("WorkingHoursId", "[dbo].[EmptyGuid]()", false);
            table1.Columns.AddUniqueIdentifierColumn("PointOfSaleUserId", true);
            // column1 is reused for TerminationDate, which gets an OnAfterAddColumn handler, a
            // different event from the one on State.
            column1 = table1.Columns.AddDateTimeColumn("TerminationDate", true);
            column1.OnAfterAddColumn += new ColumnChangeEvent(WorkforceFunctions.OnAfterAddEmployee_TerminatedDate);
            table1.Columns.AddBitColumn("ReceiveEmail", false, false);
            table1.Columns.AddBitColumn("ReceiveSMS", false, false);
            table1.Columns.AddTinyIntColumn("PayrollCycleId", 0);
            table1.Columns.AddUniqueIdentifierColumn("CalendarId", "[dbo].[EmptyGuid]()", false);
            table1.Columns.AddUniqueIdentifierColumn("SecUserId", true);
            table1.Columns.AddUniqueIdentifierColumn("VisaId", true);
            // This composite index on FirstName then LastName serves lookups by first name, or by
            // first and last name together.
            DbIndex index1 = table1.AddIndex("IX_" + table1.TableName);
            index1.IsUnique = false;
            index1.Columns.AddColumn("FirstName", false);
            index1.Columns.AddColumn("LastName", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_1");
            index1.IsUnique = false;
            index1.Columns.AddColumn("EmployStatusCodeID", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_2_DefaultAreaId");
            index1.IsUnique = false;
            index1.Columns.AddColumn("DefaultAreaId", false);
            // A fill factor of 0 means SQL Server fills the leaf pages completely, the same as
            // 100. The other indexes here leave 10 percent of each page free.
            index1.FillFactor = 0;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_DOB");
            index1.IsUnique = false;
            index1.Columns.AddColumn("DOB", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_Status");
            index1.IsUnique = false;
            index1.Columns.AddColumn("EmployStatusCodeID", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_LimitByArea");
            index1.IsUnique = false;
            index1.Columns.AddColumn("LimitByArea", false);
            index1.FillFactor = 90;
            // This is the same Calendar link as on CalendarPublic, named
            // "FK_Employee_Calendar_CalendarId". Deleting a Calendar deletes the Employee rows
            // that point at it.
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Calendar";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_CalendarId";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("CalendarId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            // Here the foreign key joins TaxId to the column of the same name in TaxScales, with
            // no cascading. The name comes out as "FK_Employee_TaxScales".
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "TaxScales";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.PrimaryColumns.AddColumn("TaxId");
            constraint1.ForeignColumns.AddColumn("TaxId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            // Employee has two foreign keys to Code, on SalutationCodeID and on SuperFund.
            // ConstraintName is set after PrimaryKeyTable, and each gets a suffix, giving
            // "FK_Employee_Code_Salutation" and "FK_Employee_Code_SuperFund". The suffix keeps the
            // two names distinct.
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Code";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("SalutationCodeID");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_Salutation";
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Code";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("SuperFund");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_SuperFund";
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "WorkingHours";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("WorkingHoursId");
            constraint1.ForeignColumns.AddColumn("WorkingHoursId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_WorkingHours";
            constraint1 = table1.AddReferentialConstraint();
            // The name here comes out as "FK_Employee_ifPointOfSaleUser_ifPointOfSaleUser",
            // because the suffix repeats the table name.
            constraint1.PrimaryKeyTable = "ifPointOfSaleUser";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("Id");
            constraint1.ForeignColumns.AddColumn("PointOfSaleUserId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable + "_ifPointOfSaleUser";
            // SecUser and EmployeeVisa each get a single foreign key from Employee, so their names
            // need no suffix: "FK_Employee_SecUser" and "FK_Employee_EmployeeVisa".
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "SecUser";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.PrimaryColumns.AddColumn("Id");
            constraint1.ForeignColumns.AddColumn("SecUserId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "EmployeeVisa";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.PrimaryColumns.AddColumn("Id");
            constraint1.ForeignColumns.AddColumn("VisaId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeAreas, a link table whose composite primary key pairs an EmployeeId with
        /// an AreaId.
        /// </summary>
        private void EmployeeAreas()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeAreas";
            table1.PrimaryKey.IsClustered = false;
            // A fill factor of 0 here means full leaf pages in SQL Server.
            table1.PrimaryKey.FillFactor = 0;
            // Calling AddPKColumn twice gives a two-column key, so the same employee and area can
            // be linked only once.
            table1.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            table1.Columns.AddPKColumn("AreaId", "UNIQUEIDENTIFIER");
            table1.PrimaryKey.ConstraintName = "PK_EmployeeAreas";
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Area";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeAreas_Area";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("AreaId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Employee";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeAreas_Employee";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            // Deleting an Employee removes that employee's area links. Deleting an Area that still
            // has links is blocked by the NoAction rule on the other constraint.
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeAvailability, with a four-part key of employee, day-of-week code, start
        /// time and end time.
        /// </summary>
        private void EmployeeAvailability()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeAvailability";
            table1.PrimaryKey.IsClustered = false;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            table1.Columns.AddPKColumn("DayOfWeekCodeID", "TINYINT");
            table1.Columns.AddPKColumn("StartTime", "INT");
            // EndTime is the only key column here given a default, "0".
            table1.Columns.AddPKColumn("EndTime", "INT", "0");
            table1.Columns.AddNVarCharColumn("AvailString", 50, true);
            // The DOWCodeID index leads with DayOfWeekCodeID and then EmployeeId, the reverse of
            // the key order. It suits searches for everyone on a given day.
            DbIndex index1 = table1.AddIndex("DOWCodeID");
            index1.IsUnique = false;
            index1.Columns.AddColumn("DayOfWeekCodeID", false);
            index1.Columns.AddColumn("EmployeeId", false);
            index1.FillFactor = 90;
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Employee";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeAvailability_Employee";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeId");
            // This is the only foreign key in this file that cascades updates as well as deletes.
            // If an Employee.ID changes, the matching availability rows follow it.
            constraint1.UpdateRule = DbConstraintRule.Cascade;
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeCard, keyed by an EmployeeId and a card number of up to 20 VARCHAR
        /// characters, with a nullable GroupId and no foreign keys.
        /// </summary>
        private void EmployeeCard()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeCard";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            table1.Columns.AddPKColumn("CardNumber", "VARCHAR", 20);
            table1.Columns.AddUniqueIdentifierColumn("GroupId", true);
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeEmployeeType, whose three-part key links an employee to an employee type
        /// and a wage rate detail.
        /// </summary>
        private void EmployeeEmployeeType()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeEmployeeType";
            table1.PrimaryKey.IsClustered = false;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            table1.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
            table1.Columns.AddPKColumn("WageRateDetailID", "UNIQUEIDENTIFIER");
            table1.Columns.AddIntColumn("UpdateNumber", 0, false);
            table1.Columns.AddBitColumnNoDefault("IsFirst", false);
            // Each of the four non-unique indexes covers one column on its own, so a lookup on any
            // one part of the key, or on UpdateNumber, can use an index.
            DbIndex index1 = table1.AddIndex("IX_" + table1.TableName);
            index1.IsUnique = false;
            index1.Columns.AddColumn("EmployeeId", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_1");
            index1.IsUnique = false;
            index1.Columns.AddColumn("EmployeeTypeID", false);
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_UN");
            index1.IsUnique = false;
            // This index column is added with the one-argument AddColumn, while the others pass
            // false as a second argument.
            index1.Columns.AddColumn("UpdateNumber");
            index1.FillFactor = 90;
            index1 = table1.AddIndex("IX_" + table1.TableName + "_WRD");
            index1.IsUnique = false;
            index1.Columns.AddColumn("WageRateDetailID", false);
            index1.FillFactor = 90;
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Employee";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeEmployeeType_Employee";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            // Deleting an Employee cascades to these rows. Deleting an EmployeeType that is still
            // referenced is blocked by NoAction.
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "EmployeeType";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeEmployeeType_EmployeeType";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeTypeID");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeClassificationDefault, a five-part key with no other columns and no
        /// foreign keys.
        /// </summary>
        private void EmployeeClassificationDefault()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeClassificationDefault";
            table1.PrimaryKey.IsClustered = false;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            // AddDescription attaches the text "0 = Duty, 1 = Area" to ReferenceTypeId, so that
            // value says what kind of key ReferenceId holds.
            table1.Columns.AddPKColumn("ReferenceTypeId", "SMALLINT").AddDescription("0 = Duty, 1 = Area");
            // No foreign key is declared on ReferenceId. According to its description it holds
            // either a Duty or an Area key, depending on ReferenceTypeId.
            table1.Columns.AddPKColumn("ReferenceId", "UNIQUEIDENTIFIER").AddDescription("Duty or Area Code");
            table1.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
            table1.Columns.AddPKColumn("WageRateDetailID", "UNIQUEIDENTIFIER");
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeFP, a clustered two-GUID key pairing an EmployeeId with an FPID, with no
        /// other columns or constraints.
        /// </summary>
        private void EmployeeFP()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeFP";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            table1.Columns.AddPKColumn("FPID", "UniqueIdentifier");
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeLeaveAuditLog: one row per leave request event, naming the employee, the
        /// day type, the time span, when it was requested and the user involved.
        /// </summary>
        private void EmployeeLeaveAuditLog()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeLeaveAuditLog";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("ID", "UniqueIdentifier");
            table1.Columns.AddUniqueIdentifierColumn("GroupId", false);
            table1.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            table1.Columns.AddIntColumn("DayTypeId", true);
            // RequestType is a non-null TINYINT that defaults to 0.
            table1.Columns.AddTinyIntColumn("RequestType", 0, false);
            table1.Columns.AddDateTimeColumn("FromDateTime", false);
            table1.Columns.AddDateTimeColumn("ToDateTime", false);
            table1.Columns.AddDateTimeColumn("RequestedDateTime", false);
            table1.Columns.AddVarCharColumn("Comment", 100, true);
            table1.Columns.AddUniqueIdentifierColumn("UserId", true);
            // The Employee foreign key uses NoAction on delete, so an employee who still has audit
            // rows cannot be deleted. This differs from the cascading Employee links elsewhere in
            // the file.
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Employee";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeId");
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "DayType";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("DayTypeId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            // Deleting a DayType does cascade here and removes the audit rows that name it.
            // Because DayTypeId is nullable, rows without a day type are not checked against
            // DayType.
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "SecUser";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("UserId");
            constraint1.ConstraintName = "FK_" + table1.TableName + "_" + constraint1.PrimaryKeyTable;
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            constraint1.DeleteRule = DbConstraintRule.NoAction;
            base.Tables.Add(table1);
        }

        /// <summary>
        /// Builds EmployeeLeaveEntitlement, which links an employee to a LeaveEntitlementId from a
        /// start date. It has a clustered GUID key.
        /// </summary>
        private void EmployeeLeaveEntitlement()
        {
            DbTable table1 = new DbTable();
            table1.TableName = "EmployeeLeaveEntitlement";
            table1.PrimaryKey.IsClustered = true;
            table1.PrimaryKey.FillFactor = 90;
            table1.Columns.AddPKColumn("Id", "UniqueIdentifier");
            // LeaveEntitlementId is required, but no foreign key is declared for it. Only
            // EmployeeId is constrained.
            table1.Columns.AddUniqueIdentifierColumn("LeaveEntitlementId", false);
            table1.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            table1.Columns.AddSmallDateTimeColumn("StartDate", false);
            ReferentialConstraint constraint1 = table1.AddReferentialConstraint();
            constraint1.PrimaryKeyTable = "Employee";
            constraint1.ForeignKeyTable = table1.TableName;
            constraint1.ConstraintName = "FK_EmployeeLeaveEntitlement_Employee";
            constraint1.PrimaryColumns.AddColumn("ID");
            constraint1.ForeignColumns.AddColumn("EmployeeId");
            constraint1.UpdateRule = DbConstraintRule.NoAction;
            // Deleting an Employee removes that employee's entitlement rows.
            constraint1.DeleteRule = DbConstraintRule.Cascade;
            base.Tables.Add(table1);
        }
    }
}
