/*
 * Builds part of the expected SQL Server schema for the workforce database in memory. Each method
 * creates one DbTable, sets its name, primary-key clustering and fill factor, adds its columns,
 * any indexes or unique constraints and its foreign keys, and then appends it to the inherited
 * Tables collection. Tables is the only state the methods share, and a table only joins the schema
 * once it is added there. Foreign keys name their parent tables and columns as plain strings, so
 * they are matched by name rather than by object. A few columns also subscribe handlers from
 * WorkforceFunctions to column events.
 */
using RENDALOR.Database.Comparator.Core;
using System;
using log4net;
using RENDALOR.Configuration;
using RENDALOR.Database;




namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema : RENDALOR.Database.Comparator.Core.Database
    {
        /// <summary>
        /// Describes EmployeeLeaveBalance, a Guid-keyed table of accrued, taken and adjusted leave
        /// amounts tied to an employee and a day type id. No unique key is declared on EmployeeId
        /// or DayTypeId, so the schema itself does not limit how many balance rows an employee has.
        /// </summary>
        private void EmployeeLeaveBalance()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeLeaveBalance";
            TABLE.PrimaryKey.IsClustered = true;
            // A fill factor of 90 leaves about 10% free space in each leaf page when the clustered
            // index is built. The tables below that set 0 instead fill pages completely, which SQL
            // Server treats the same as 100.
            TABLE.PrimaryKey.FillFactor = 90;
        
            TABLE.Columns.AddPKColumn("Id", "UniqueIdentifier");
            // The second argument here is the int 0, not the bool true that EmployeeLeaveRequest
            // passes for its DayTypeId, so a different overload of AddIntColumn is chosen for the
            // same column name.
            TABLE.Columns.AddIntColumn("DayTypeId", 0);
            TABLE.Columns.AddUniqueIdentifierColumn("EmployeeId", false);    
            // The 18 and 6 read as decimal precision and scale: 18 digits in total with 6 after
            // the point. That leaves 12 digits before it, so the largest value is
            // 999,999,999,999.999999. Taken and Adjusted below use the same size.
            TABLE.Columns.AddDecimalColumn("Accrued", false, 18, 6);
            TABLE.Columns.AddDecimalColumn("Taken", false, 18, 6);
            TABLE.Columns.AddDecimalColumn("Adjusted", false, 18, 6);
              
            // The same variable is reused for every foreign key. Each AddReferentialConstraint
            // call on TABLE returns a new constraint that is never added anywhere else, so the
            // property assignments that follow configure the constraint the table already holds.
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Employee";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_EmployeeLeaveBalance_Employee";
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("EmployeeId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // With Cascade on delete, removing an Employee row also removes that employee's
            // balance rows. With NoAction on update, changing an Employee ID that balances still
            // point at is refused.
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;
            
            // The table is added to the schema only after every column and constraint has been set
            // on it.
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeLeaveBalanceAuditLog, one row per recorded change to a balance. Each
        /// row holds the amount, the user, the time, whether the change was manual, an optional
        /// reason, and the balance that resulted.
        /// </summary>
        private void EmployeeLeaveBalanceAuditLog()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeLeaveBalanceAuditLog";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 90;

            TABLE.Columns.AddPKColumn("Id", "UniqueIdentifier");
            TABLE.Columns.AddUniqueIdentifierColumn("BalanceId", false);
            // Amount and NewBalanceAmount use the same 18,6 size as the balance columns. A value
            // copied from a balance therefore keeps all six decimal places.
            TABLE.Columns.AddDecimalColumn("Amount", 0, 18, 6);
            TABLE.Columns.AddUniqueIdentifierColumn("SecUserId", false);
            TABLE.Columns.AddDateTimeColumn("ProcessedTime", false);
            TABLE.Columns.AddBitColumn("IsManualAdjustment", false);
            // Reason is given Int32.MaxValue (2,147,483,647) as its length, far above the 100
            // characters allowed for the reasons in EmployeeLeaveRequest.
            TABLE.Columns.AddVarCharColumn("Reason", Int32.MaxValue, true);
            TABLE.Columns.AddDecimalColumn("NewBalanceAmount", 0, 18, 6);


            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "SecUser";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_EmployeeLeaveBalanceAuditLog_SecUser";
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("SecUserId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            // Both keys on this table cascade on delete. Deleting a SecUser removes the audit rows
            // they processed. Deleting a balance removes its audit rows, so an Employee delete
            // reaches this table through EmployeeLeaveBalance as well.
            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "EmployeeLeaveBalance";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_EmployeeLeaveBalanceAuditLog_EmployeeLeaveBalance";
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("BalanceId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeLeaveRequest. Each request holds an approval status, a from/to date
        /// range, start and end times, the request and denial reasons, and an optional approver
        /// with an approval time.
        /// </summary>
        private void EmployeeLeaveRequest()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeLeaveRequest";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 90;

            TABLE.Columns.AddPKColumn("ID", "UniqueIdentifier");
            TABLE.Columns.AddUniqueIdentifierColumn("GroupId", false);
            TABLE.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            TABLE.Columns.AddIntColumn("DayTypeId", true);
            TABLE.Columns.AddTinyIntColumn("ApprovalStatus", 0, false);
            TABLE.Columns.AddDateTimeColumn("FromDateTime", false);

            // The DbColumn returned for ToDateTime is kept so a handler can be attached to it.
            // WorkforceFunctions.OnBeforeUpdate_EmployeeLeaveRequest_ToDateTime is subscribed to
            // OnBeforeColumnChange, which is raised before this column is changed.
            DbColumn toDateTimeColumn = TABLE.Columns.AddDateTimeColumn("ToDateTime", false);
            toDateTimeColumn.OnBeforeColumnChange += new ColumnChangeEvent(WorkforceFunctions.OnBeforeUpdate_EmployeeLeaveRequest_ToDateTime);

            TABLE.Columns.AddIntColumn("StartTime", 0);
            TABLE.Columns.AddIntColumn("EndTime", 0);
            TABLE.Columns.AddDateTimeColumn("RequestedDateTime", false);
            TABLE.Columns.AddDateTimeColumn("ApprovalDateTime", true);
            TABLE.Columns.AddVarCharColumn("RequestReason", 100, true);
            TABLE.Columns.AddVarCharColumn("DenialReason", 100, true);
            TABLE.Columns.AddUniqueIdentifierColumn("ApproverId", true);

            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Employee";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("EmployeeId");
            // The name is built from PrimaryKeyTable, so PrimaryKeyTable must already be set when
            // this line runs. Here it gives "FK_EmployeeLeaveRequest_Employee". The DayType and
            // SecUser blocks below keep the same order.
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Unlike EmployeeLeaveBalance, deletes from Employee are not cascaded here. With
            // NoAction, deleting an employee who still has leave requests fails instead of
            // removing them.
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "DayType";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("DayTypeID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Of the three parents, only a DayType delete cascades and removes the requests that
            // use that day type.
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "SecUser";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            // ApproverId is nullable, so a request can have no approver. A foreign key checks only
            // non-null values, so requests with a null ApproverId pass it.
            RefConstraint.ForeignColumns.AddColumn("ApproverId");
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;
            

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeMessageRecipients, which links each message to the employees who
        /// receive it. Each link carries a status, a last action date and an ignored count.
        /// </summary>
        private void EmployeeMessageRecipients()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeMessageRecipients";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
        
            // The two AddPKColumn calls form a composite key (MessageId, EmployeeId). An employee
            // can therefore appear only once per message, but on many different messages.
            TABLE.Columns.AddPKColumn("MessageId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddTinyIntColumn("Status", false);
            TABLE.Columns.AddSmallDateTimeColumn("LastActionDate", true);
            TABLE.Columns.AddTinyIntColumn("IgnoredCount", false);        
        
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "EmployeeMessages";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("Id");
            RefConstraint.ForeignColumns.AddColumn("MessageId");
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            // This is the one foreign key in this code that cascades on update as well as on
            // delete. A changed EmployeeMessages Id is carried into MessageId, and deleting a
            // message removes all its recipient rows.
            RefConstraint.UpdateRule = DbConstraintRule.Cascade;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Employee";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("EmployeeId");
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;
        
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeMessages: the date, type and importance of a message, its subject and
        /// body, the sender, an optional expiry, the sent status, and optional retraction details.
        /// </summary>
        private void EmployeeMessages()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeMessages";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 90;
            
            TABLE.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddUniqueIdentifierColumn("GroupId", false);
            TABLE.Columns.AddDateTimeColumn("MessageDate", false);
            TABLE.Columns.AddTinyIntColumn("MessageType", false);
            TABLE.Columns.AddTinyIntColumn("Importance", false);        
            TABLE.Columns.AddVarCharColumn("Subject", 50, false);
            // The body is a text column with no length argument. The subject above is capped at 50
            // varchar characters.
            TABLE.Columns.AddTextColumn("Message", false);
            TABLE.Columns.AddUniqueIdentifierColumn("FromSecUserId", false);        
            TABLE.Columns.AddSmallDateTimeColumn("MessageExpiry", true);            
            TABLE.Columns.AddTinyIntColumn("SentStatus", false);
            TABLE.Columns.AddDateTimeColumn("RetractedDate", true);
            TABLE.Columns.AddUniqueIdentifierColumn("RetractedSecUserId", true);

            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "SecUser";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("FromSecUserId");
            // Both keys on this table point at SecUser. Without the column suffix, both would be
            // named "FK_EmployeeMessages_SecUser". With it, this one becomes
            // "FK_EmployeeMessages_SecUser_FromSecUserId".
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable + "_FromSecUserId";
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "SecUser";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("RetractedSecUserId");
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable + "_RetractedSecUserId"; 
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Both SecUser links use NoAction. A user who still appears as the sender or retractor
            // of a message cannot be deleted.
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;
        
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeePenalty, which links an employee to a penalty with a money amount and
        /// two bit flags.
        /// </summary>
        private void EmployeePenalty()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeePenalty";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 90;
            
            TABLE.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            TABLE.Columns.AddUniqueIdentifierColumn("PenaltyID", false);
            TABLE.Columns.AddMoneyColumn("Amount", false);
            TABLE.Columns.AddBitColumn("PaidIfExceedsGross", false, false);
            TABLE.Columns.AddBitColumn("PaidIfNotRostered", false, false);
                    
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Employee";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("EmployeeId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Penalty";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            // This name is written with a literal "_Penalty" rather than read from
            // PrimaryKeyTable. The result is still "FK_EmployeePenalty_Penalty", but changing
            // PrimaryKeyTable would not rename it.
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_Penalty";
            RefConstraint.PrimaryColumns.AddColumn("Id");    
            RefConstraint.ForeignColumns.AddColumn("PenaltyID");      
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeStandardWeek, an employee's standard pattern by day of week and week
        /// number. Each row holds a working hours category and an optional part-day week id.
        /// </summary>
        private void EmployeeStandardWeek()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeStandardWeek";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
        
            // EmployeeId, DayOfWeekId and WeekNumber together form the key. An employee can
            // therefore hold one row per weekday in each numbered week, for example seven rows for
            // week 1 and seven for week 2.
            TABLE.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddPKColumn("DayOfWeekId", "TINYINT");
            TABLE.Columns.AddPKColumn("WeekNumber","INT", "1");
            // The column is not nullable, and its default is the expression "[dbo].[EmptyGuid]()".
            // That calls a database function, which has to exist in the database when the column
            // is created.
            DbColumn workingHoursCategoryIdColumn = TABLE.Columns.AddUniqueIdentifierColumn("WorkingHoursCategoryId", "[dbo].[EmptyGuid]()", false);
            // The column is kept so that
            // WorkforceFunctions.OnAfterAddEmployeeStandardWeek_WorkingHoursCategoryId can be
            // subscribed to OnAfterAddColumn, which is raised after the column has been added.
            workingHoursCategoryIdColumn.OnAfterAddColumn += new ColumnChangeEvent(WorkforceFunctions.OnAfterAddEmployeeStandardWeek_WorkingHoursCategoryId);
                      
            TABLE.Columns.AddTinyIntColumn("PartDayWeekId", true);
            // DayTypeId is not among the columns defined for this table. It is listed in
            // MarkedForDeath instead.
            TABLE.MarkedForDeath.AddColumn("DayTypeId");
            
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Employee";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_Employee";
            RefConstraint.PrimaryColumns.AddColumn("Id");
            RefConstraint.ForeignColumns.AddColumn("EmployeeId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "WorkingHoursCategories";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_WorkingHoursCategories";
            // This key joins on WorkingHoursCategoryId on both sides rather than on an ID column.
            // Deleting a category cascades to the standard-week rows that use it.
            RefConstraint.PrimaryColumns.AddColumn("WorkingHoursCategoryId");
            RefConstraint.ForeignColumns.AddColumn("WorkingHoursCategoryId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;
        
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeType, which holds a description, a wage rate, an active flag, an
        /// update counter, a work type, a leave-loading flag and an optional break setup.
        /// </summary>
        private void EmployeeType()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeType";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 90;
        
            TABLE.Columns.AddPKColumn("ID", "UniqueIdentifier");
            TABLE.Columns.AddNVarCharColumn("Description", 50, false);
            TABLE.Columns.AddUniqueIdentifierColumn("WageRateID", false);
            TABLE.Columns.AddBitColumn("IsActive", true, false);
            TABLE.Columns.AddIntColumn("UpdateNumber", 0, false);               
            TABLE.Columns.AddTinyIntColumn("WorkTypeId", true);
            TABLE.Columns.AddBitColumn("IsBaseWageRateForLeaveLoading", false);
            TABLE.Columns.AddUniqueIdentifierColumn("BreakTimeSetupId", true);
              
            RENDALOR.Database.Comparator.Core.DbIndex INDEX;
            // Index names come from the table name, giving "IX_EmployeeType" here and
            // "IX_EmployeeType_1" for the second index.
            INDEX = TABLE.AddIndex("IX_" + TABLE.TableName);
            INDEX.IsUnique = false;
            INDEX.Columns.AddColumn("Description", false);
            INDEX.FillFactor = 90;
            INDEX.IsClustered = false;
                    
            // The second non-unique index covers WageRateID, the same column the WageRate foreign
            // key uses, so lookups by wage rate can use an index.
            INDEX = TABLE.AddIndex("IX_" + TABLE.TableName + "_1");
            INDEX.IsUnique = false;
            INDEX.Columns.AddColumn("WageRateID", false);
            INDEX.FillFactor = 90;
            INDEX.IsClustered = false;
            
            RENDALOR.Database.Comparator.Core.UniqueKeyConstraint C;
            // Description has both the non-unique index above and this unique constraint. The
            // constraint is what rejects a second row with the same description; the index alone
            // does not.
            C = TABLE.AddUniqueConstraint("IX_" + TABLE.TableName + "_Desc_Unique");
            C.Columns.AddColumn("Description", false);
            C.FillFactor = 90;
            C.IsClustered = false;            
            
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;
            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "WageRate";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("WageRateID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;
        
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeTypePenalty, a pairing table whose composite key (EmployeeTypeId,
        /// PenaltyId) lets each penalty be linked to a given employee type only once.
        /// </summary>
        private void EmployeeTypePenalty()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeTypePenalty";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
            // The primary key gets the explicit name "PK_EmployeeTypePenalty_1". Apart from
            // Fin_tmpPenCalcDate, no other table here sets a primary key name.
            TABLE.PrimaryKey.ConstraintName = "PK_EmployeeTypePenalty_1";
            
            TABLE.Columns.AddPKColumn("EmployeeTypeId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddPKColumn("PenaltyId", "UNIQUEIDENTIFIER");   
               
              
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "EmployeeType";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("EmployeeTypeId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;


            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Penalty";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("PenaltyId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Both links cascade on delete. Removing either an EmployeeType or a Penalty removes
            // every pairing that uses it.
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;     
                    
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes EmployeeVisa, a visa description per group with a weekly hours cap and an
        /// expiry in months. It is the only public method here; the others are private.
        /// </summary>
        public void EmployeeVisa()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "EmployeeVisa";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;

            TABLE.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddUniqueIdentifierColumn("GroupId", false);
            TABLE.Columns.AddVarCharColumn("Description", 50, false);
            // AddDescription is chained onto the column returned by AddIntColumn, which attaches
            // the quoted description to that column.
            TABLE.Columns.AddIntColumn("MaximumHoursPerWeek", 0).AddDescription("Maximum scheduled hours in a working week");
            TABLE.Columns.AddIntColumn("ExpiryMonths", 0).AddDescription("Number of months added to the employement start date before they can no longer be scheduled");
   
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Area";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("Id");
            // GroupId is checked against Area Id, the same parent that HourlyRevenue uses for
            // SiteId. Deleting an Area that still has visas fails under NoAction.
            RefConstraint.ForeignColumns.AddColumn("GroupId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes Fin_tmpPenCalcDate, a single-column table keyed on RosterDate, so each roster
        /// date can appear only once. Its primary key is named "ix_tmpPenCalcDate".
        /// </summary>
        private void Fin_tmpPenCalcDate()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "Fin_tmpPenCalcDate";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
            TABLE.PrimaryKey.ConstraintName = "ix_tmpPenCalcDate";
            
            TABLE.Columns.AddPKColumn("RosterDate", "SMALLDATETIME");
            
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes Fingerprints. The primary key on Id is set as nonclustered, so no clustered
        /// index is requested for this table.
        /// </summary>
        private void Fingerprints()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "Fingerprints";
            TABLE.PrimaryKey.IsClustered = false;
        
            TABLE.Columns.AddPKColumn("Id", "UniqueIdentifier");
            // Features is added through the general AddColumn with a type name, a length of 3000
            // and a final true, giving a VARBINARY column of up to 3000 bytes.
            TABLE.Columns.AddColumn("Features", "VARBINARY", 3000, true);
            TABLE.Columns.AddIntColumn("FingerID", true);
            TABLE.Columns.AddIntColumn("FingerMask", true);
              
           
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes GracePeriod, which stores clock-on, clock-off and total length values along
        /// with three increment settings.
        /// </summary>
        private void GracePeriod()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "GracePeriod";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
                   
            TABLE.Columns.AddPKColumn("Id", "UniqueIdentifier");	
	        TABLE.Columns.AddIntColumn("RefCode", false);	
	        // RefCode and RefID are plain columns with no foreign key declared, so the database
	        // does not check what RefID refers to.
	        TABLE.Columns.AddUniqueIdentifierColumn("RefID", false);
	        TABLE.Columns.AddIntColumn("ClockOn", 0, false);
	        TABLE.Columns.AddIntColumn("ClockOff", 0, false);	
	        TABLE.Columns.AddIntColumn("TotalLength", 0, false);
	        // Each of the three increment columns is a SmallInt and is given 15 in the same call.
	        TABLE.Columns.AddSmallIntColumn("StartIncrement", 15, false);
            TABLE.Columns.AddSmallIntColumn("EndIncrement", 15, false);
            TABLE.Columns.AddSmallIntColumn("BreakLengthIncrement", 15, false);
            
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes HourlyRevenue. It sets no PrimaryKey options, so clustering and fill factor
        /// stay at whatever DbTable starts with.
        /// </summary>
        private void HourlyRevenue()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "HourlyRevenue";
        
            // The five AddPKColumn calls make a composite key, so each revenue stream, site, date,
            // actuals flag and hour has at most one Amount.
            TABLE.Columns.AddPKColumn("RevStreamId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddPKColumn("SiteId", "UNIQUEIDENTIFIER");
            TABLE.Columns.AddPKColumn("DateTime", "DateTime");
            // With ActualsInd in the key, an actual and a non-actual amount can exist side by side
            // for the same stream, site, date and hour.
            TABLE.Columns.AddPKColumn("ActualsInd", "BIT", "1");
            TABLE.Columns.AddPKColumn("Hour", "INT", "0");
            TABLE.Columns.AddMoneyColumn("Amount", 0);
            
            
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "RevenueStream";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("Id");
            RefConstraint.ForeignColumns.AddColumn("RevStreamID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Deleting a revenue stream removes its hourly rows. An Area delete is blocked
            // instead, because the Area link below uses NoAction.
            RefConstraint.DeleteRule = DbConstraintRule.Cascade;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "Area";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("Id");
            RefConstraint.ForeignColumns.AddColumn("SiteId");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;
    
            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes ifApplications, a lookup keyed by an int ID. ifDepartments, ifEmployees and
        /// ifIPayEntitlements all refer to it through ApplicationID.
        /// </summary>
        private void ifApplications()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "ifApplications";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
            
            TABLE.Columns.AddPKColumn("ID", "INT");
            TABLE.Columns.AddNVarCharColumn("AppCode", 20, false);
            TABLE.Columns.AddNVarCharColumn("Application", 50, false);            
            
            this.Tables.Add(TABLE);
        }
        private void ifDepartments()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "ifDepartments";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
        
            TABLE.Columns.AddPKColumn("ID", "UniqueIdentifier");
            // AreaId is nullable and has no foreign key declared, so the database does not check
            // its values.
            TABLE.Columns.AddUniqueIdentifierColumn("AreaId", true);
            TABLE.Columns.AddIntColumn("ApplicationID", false);
            TABLE.Columns.AddUniqueIdentifierColumn("LocationID", true);            
            TABLE.Columns.AddNVarCharColumn("DepartmentCode", 20, false);
            TABLE.Columns.AddNVarCharColumn("Label", 50, true);   
        
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "ifApplications";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("ApplicationID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            RefConstraint = TABLE.AddReferentialConstraint();
            // LocationID is nullable, so departments without a location pass this check. Non-null
            // values must exist in ifLocations.
            RefConstraint.PrimaryKeyTable = "ifLocations";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("LocationID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes ifEmployees, which gives an employee a code of up to 40 characters within one
        /// application.
        /// </summary>
        private void ifEmployees()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "ifEmployees";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;
        
            TABLE.Columns.AddPKColumn("ID", "UniqueIdentifier");
            // EmployeeId is nullable and has no foreign key here, so a code row can exist without
            // a matching Employee.
            TABLE.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            TABLE.Columns.AddIntColumn("ApplicationID", false);
            TABLE.Columns.AddNVarCharColumn("EmployeeCode", 40, false);
        
            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;

            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "ifApplications";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("ApplicationID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(TABLE);
        }
        /// <summary>
        /// Describes ifIPayEntitlements, which stores an entitlement code of up to 10 nvarchar
        /// characters for a wage-rate award and a work type within one application.
        /// </summary>
        private void ifIPayEntitlements()
        {
            DbTable TABLE = new DbTable();
            TABLE.TableName = "ifIPayEntitlements";
            TABLE.PrimaryKey.IsClustered = true;
            TABLE.PrimaryKey.FillFactor = 0;

            TABLE.Columns.AddPKColumn("ID", "UniqueIdentifier");
            TABLE.Columns.AddUniqueIdentifierColumn("WageRateAwardID", false);
            // WageRateWorkTypeId is given 0 in the same call, and neither it nor WageRateAwardID
            // has a foreign key declared. Only ApplicationID is checked against another table.
            TABLE.Columns.AddIntColumn("WageRateWorkTypeId", 0, false);
            TABLE.Columns.AddIntColumn("ApplicationID", false);
            TABLE.Columns.AddNVarCharColumn("EntitlementCode", 10, false);

            RENDALOR.Database.Comparator.Core.ReferentialConstraint RefConstraint;
            
            RefConstraint = TABLE.AddReferentialConstraint();
            RefConstraint.PrimaryKeyTable = "ifApplications";
            RefConstraint.ForeignKeyTable = TABLE.TableName;
            RefConstraint.ConstraintName = "FK_" + TABLE.TableName + "_" + RefConstraint.PrimaryKeyTable;
            RefConstraint.PrimaryColumns.AddColumn("ID");
            RefConstraint.ForeignColumns.AddColumn("ApplicationID");
            RefConstraint.UpdateRule = DbConstraintRule.NoAction;
            RefConstraint.DeleteRule = DbConstraintRule.NoAction;

            this.Tables.Add(TABLE);
        }

    }
}
