/*
 * Describes part of a SQL Server database schema. Each method builds one DbTable in memory, sets
 * its name and primary-key options, adds typed columns, then any indexes and foreign keys, and
 * passes the finished table to the inherited Tables collection. The methods share no state other
 * than Tables, and none calls another. Foreign keys name their parent tables and columns only as
 * strings, so nothing here checks that the parent exists. Several parents are built in this same
 * file, such as EmployeeLeaveBalance for its audit log, EmployeeMessages for its recipients and
 * ifApplications for the if-prefixed tables. Two columns carry event handlers from
 * WorkforceFunctions.
 */
using RENDALOR.Database.Comparator.Core;
using System;
namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema : Database
    {
        /// <summary>
        /// Builds the leave-balance table. Each Id row holds the Accrued, Taken and Adjusted
        /// amounts for one employee. It is linked to Employee with a cascading delete, so deleting
        /// an employee row also deletes that employee's balances.
        /// </summary>
        private void EmployeeLeaveBalance()
        {
            DbTable employeeLeaveBalance = new DbTable();
            employeeLeaveBalance.TableName = "EmployeeLeaveBalance";
            employeeLeaveBalance.PrimaryKey.IsClustered = true;
            // A fill factor of 90 leaves about 10% of each leaf page of the clustered key free,
            // which reduces page splits on insert. The tables below that use 0 fill their pages
            // completely.
            employeeLeaveBalance.PrimaryKey.FillFactor = 90;
            employeeLeaveBalance.Columns.AddPKColumn("Id", "UniqueIdentifier");
            // DayTypeId passes the int 0 as its second argument, not the bool nullability flag
            // that other AddIntColumn calls here take. No foreign key to DayType is declared for
            // this table.
            employeeLeaveBalance.Columns.AddIntColumn("DayTypeId", 0);
            employeeLeaveBalance.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            // Decimal(18,6) allows 12 digits before the point and 6 after. A balance of 7.5 is
            // stored as 7.500000, and any value of 10^12 or more does not fit.
            employeeLeaveBalance.Columns.AddDecimalColumn("Accrued", false, 18, 6);
            employeeLeaveBalance.Columns.AddDecimalColumn("Taken", false, 18, 6);
            employeeLeaveBalance.Columns.AddDecimalColumn("Adjusted", false, 18, 6);
            // ForeignKeyTable is copied from TableName at this point, so TableName must already be
            // set above, as it is.
            ReferentialConstraint item = employeeLeaveBalance.AddReferentialConstraint();
            item.PrimaryKeyTable = "Employee";
            item.ForeignKeyTable = employeeLeaveBalance.TableName;
            item.ConstraintName = "FK_EmployeeLeaveBalance_Employee";
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("EmployeeId");
            item.UpdateRule = DbConstraintRule.NoAction;
            // Deletes cascade from Employee, but updates to the parent key are NoAction. SQL
            // Server therefore refuses to change an Employee ID that still has balance rows.
            item.DeleteRule = DbConstraintRule.Cascade;
            Tables.Add(employeeLeaveBalance);
        }
        /// <summary>
        /// Builds the audit trail for leave balances. Each row records an Amount against one
        /// balance row, the SecUser who processed it and when, whether it was a manual adjustment,
        /// an optional Reason, and the resulting NewBalanceAmount.
        /// </summary>
        private void EmployeeLeaveBalanceAuditLog()
        {
            DbTable employeeLeaveBalanceAuditLog = new DbTable();
            employeeLeaveBalanceAuditLog.TableName = "EmployeeLeaveBalanceAuditLog";
            employeeLeaveBalanceAuditLog.PrimaryKey.IsClustered = true;
            employeeLeaveBalanceAuditLog.PrimaryKey.FillFactor = 90;
            employeeLeaveBalanceAuditLog.Columns.AddPKColumn("Id", "UniqueIdentifier");
            employeeLeaveBalanceAuditLog.Columns.AddUniqueIdentifierColumn("BalanceId", false);
            // Amount and NewBalanceAmount pass 0m, a decimal, as the second argument, which
            // selects a different overload from the bool used for the balance columns. Both keep
            // the same 18,6 precision, so any balance value fits in an audit row.
            employeeLeaveBalanceAuditLog.Columns.AddDecimalColumn("Amount", 0m, 18, 6);
            employeeLeaveBalanceAuditLog.Columns.AddUniqueIdentifierColumn("SecUserId", false);
            employeeLeaveBalanceAuditLog.Columns.AddDateTimeColumn("ProcessedTime", false);
            employeeLeaveBalanceAuditLog.Columns.AddBitColumn("IsManualAdjustment", false);
            // Reason is the only nullable column in this table. Its length is int.MaxValue, the
            // largest value the parameter can hold.
            employeeLeaveBalanceAuditLog.Columns.AddVarCharColumn("Reason", int.MaxValue, true);
            employeeLeaveBalanceAuditLog.Columns.AddDecimalColumn("NewBalanceAmount", 0m, 18, 6);
            // Both foreign keys cascade on delete. Removing the SecUser or the
            // EmployeeLeaveBalance row removes its audit rows, so an Employee delete cascades
            // through the balance table into this one.
            ReferentialConstraint item = employeeLeaveBalanceAuditLog.AddReferentialConstraint();
            item.PrimaryKeyTable = "SecUser";
            item.ForeignKeyTable = employeeLeaveBalanceAuditLog.TableName;
            item.ConstraintName = "FK_EmployeeLeaveBalanceAuditLog_SecUser";
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("SecUserId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.Cascade;
            // item is reassigned to a second constraint; the first is not touched again after this
            // line.
            item = employeeLeaveBalanceAuditLog.AddReferentialConstraint();
            item.PrimaryKeyTable = "EmployeeLeaveBalance";
            item.ForeignKeyTable = employeeLeaveBalanceAuditLog.TableName;
            item.ConstraintName = "FK_EmployeeLeaveBalanceAuditLog_EmployeeLeaveBalance";
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("BalanceId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.Cascade;
            Tables.Add(employeeLeaveBalanceAuditLog);
        }
        /// <summary>
        /// Builds the leave-request table. It records the requesting employee, an optional day type
        /// and the period from FromDateTime to ToDateTime with int StartTime and EndTime. It also
        /// holds an ApprovalStatus, given 0 as its second argument, and approval fields that may
        /// stay null.
        /// </summary>
        private void EmployeeLeaveRequest()
        {
            DbTable employeeLeaveRequest = new DbTable();
            employeeLeaveRequest.TableName = "EmployeeLeaveRequest";
            employeeLeaveRequest.PrimaryKey.IsClustered = true;
            employeeLeaveRequest.PrimaryKey.FillFactor = 90;
            employeeLeaveRequest.Columns.AddPKColumn("ID", "UniqueIdentifier");
            employeeLeaveRequest.Columns.AddUniqueIdentifierColumn("GroupId", false);
            employeeLeaveRequest.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            // DayTypeId is nullable, so a request may have no day type. SQL Server does not check
            // a null value against the DayType key declared below.
            employeeLeaveRequest.Columns.AddIntColumn("DayTypeId", true);
            // ApprovalStatus is a tinyint, so it holds 0 to 255, and it is not nullable.
            employeeLeaveRequest.Columns.AddTinyIntColumn("ApprovalStatus", 0, false);
            employeeLeaveRequest.Columns.AddDateTimeColumn("FromDateTime", false);
            // The column object is kept so that a handler can be attached.
            // WorkforceFunctions.OnBeforeUpdate_EmployeeLeaveRequest_ToDateTime is subscribed to
            // this column's OnBeforeColumnChange event.
            DbColumn item = employeeLeaveRequest.Columns.AddDateTimeColumn("ToDateTime", false);
            item.OnBeforeColumnChange += new ColumnChangeEvent(WorkforceFunctions.OnBeforeUpdate_EmployeeLeaveRequest_ToDateTime);
            employeeLeaveRequest.Columns.AddIntColumn("StartTime", 0);
            employeeLeaveRequest.Columns.AddIntColumn("EndTime", 0);
            employeeLeaveRequest.Columns.AddDateTimeColumn("RequestedDateTime", false);
            // ApprovalDateTime, DenialReason and ApproverId are nullable, so a request can exist
            // before anyone approves or denies it. RequestReason and DenialReason are limited to
            // 100 characters.
            employeeLeaveRequest.Columns.AddDateTimeColumn("ApprovalDateTime", true);
            employeeLeaveRequest.Columns.AddVarCharColumn("RequestReason", 100, true);
            employeeLeaveRequest.Columns.AddVarCharColumn("DenialReason", 100, true);
            employeeLeaveRequest.Columns.AddUniqueIdentifierColumn("ApproverId", true);
            ReferentialConstraint referentialConstraint = employeeLeaveRequest.AddReferentialConstraint();
            referentialConstraint.PrimaryKeyTable = "Employee";
            referentialConstraint.ForeignKeyTable = employeeLeaveRequest.TableName;
            referentialConstraint.PrimaryColumns.AddColumn("ID");
            referentialConstraint.ForeignColumns.AddColumn("EmployeeId");
            // The name is built from the table names and comes out as
            // FK_EmployeeLeaveRequest_Employee. It reads PrimaryKeyTable, so it must be set after
            // that property, as it is here.
            referentialConstraint.ConstraintName = "FK_" + employeeLeaveRequest.TableName + "_" + referentialConstraint.PrimaryKeyTable;
            referentialConstraint.UpdateRule = DbConstraintRule.NoAction;
            // NoAction on delete means an Employee that still has leave requests cannot be deleted
            // until those requests are removed.
            referentialConstraint.DeleteRule = DbConstraintRule.NoAction;
            referentialConstraint = employeeLeaveRequest.AddReferentialConstraint();
            referentialConstraint.PrimaryKeyTable = "DayType";
            referentialConstraint.ForeignKeyTable = employeeLeaveRequest.TableName;
            referentialConstraint.ConstraintName = "FK_" + employeeLeaveRequest.TableName + "_" + referentialConstraint.PrimaryKeyTable;
            referentialConstraint.PrimaryColumns.AddColumn("ID");
            referentialConstraint.ForeignColumns.AddColumn("DayTypeID");
            referentialConstraint.UpdateRule = DbConstraintRule.NoAction;
            // Only the DayType key cascades on delete. Deleting a day type removes the requests
            // that use it, while deletes of the employee or approver are blocked.
            referentialConstraint.DeleteRule = DbConstraintRule.Cascade;
            referentialConstraint = employeeLeaveRequest.AddReferentialConstraint();
            referentialConstraint.PrimaryKeyTable = "SecUser";
            referentialConstraint.ForeignKeyTable = employeeLeaveRequest.TableName;
            referentialConstraint.PrimaryColumns.AddColumn("ID");
            // ApproverId points at SecUser, not Employee, and the derived name is
            // FK_EmployeeLeaveRequest_SecUser.
            referentialConstraint.ForeignColumns.AddColumn("ApproverId");
            referentialConstraint.ConstraintName = "FK_" + employeeLeaveRequest.TableName + "_" + referentialConstraint.PrimaryKeyTable;
            referentialConstraint.UpdateRule = DbConstraintRule.NoAction;
            referentialConstraint.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeeLeaveRequest);
        }
        /// <summary>
        /// Builds the link between messages and employees. The key is the pair (MessageId,
        /// EmployeeId), so an employee appears at most once per message. Each recipient row holds
        /// its own Status, an optional LastActionDate and an IgnoredCount.
        /// </summary>
        private void EmployeeMessageRecipients()
        {
            DbTable employeeMessageRecipients = new DbTable();
            employeeMessageRecipients.TableName = "EmployeeMessageRecipients";
            employeeMessageRecipients.PrimaryKey.IsClustered = true;
            // The fill factor is 0 here, unlike the 90 used by the tables above.
            employeeMessageRecipients.PrimaryKey.FillFactor = 0;
            employeeMessageRecipients.Columns.AddPKColumn("MessageId", "UNIQUEIDENTIFIER");
            employeeMessageRecipients.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            employeeMessageRecipients.Columns.AddTinyIntColumn("Status", false);
            employeeMessageRecipients.Columns.AddSmallDateTimeColumn("LastActionDate", true);
            // IgnoredCount is a tinyint, so it can only count from 0 to 255.
            employeeMessageRecipients.Columns.AddTinyIntColumn("IgnoredCount", false);
            ReferentialConstraint referentialConstraint = employeeMessageRecipients.AddReferentialConstraint();
            referentialConstraint.PrimaryKeyTable = "EmployeeMessages";
            referentialConstraint.ForeignKeyTable = employeeMessageRecipients.TableName;
            referentialConstraint.PrimaryColumns.AddColumn("Id");
            referentialConstraint.ForeignColumns.AddColumn("MessageId");
            referentialConstraint.ConstraintName = "FK_" + employeeMessageRecipients.TableName + "_" + referentialConstraint.PrimaryKeyTable;
            // This key cascades on update as well as on delete. Changing or removing an
            // EmployeeMessages Id carries through to its recipient rows.
            referentialConstraint.UpdateRule = DbConstraintRule.Cascade;
            referentialConstraint.DeleteRule = DbConstraintRule.Cascade;
            referentialConstraint = employeeMessageRecipients.AddReferentialConstraint();
            referentialConstraint.PrimaryKeyTable = "Employee";
            referentialConstraint.ForeignKeyTable = employeeMessageRecipients.TableName;
            referentialConstraint.PrimaryColumns.AddColumn("ID");
            referentialConstraint.ForeignColumns.AddColumn("EmployeeId");
            referentialConstraint.ConstraintName = "FK_" + employeeMessageRecipients.TableName + "_" + referentialConstraint.PrimaryKeyTable;
            referentialConstraint.UpdateRule = DbConstraintRule.NoAction;
            // The Employee key blocks deletes, so an employee's recipient rows must be removed
            // before the employee can be deleted.
            referentialConstraint.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeeMessageRecipients);
        }
        /// <summary>
        /// Builds the message table. It holds the sender (FromSecUserId), the date, type and
        /// importance, a Subject of up to 50 characters, a text body, an optional expiry, a
        /// SentStatus, and nullable retraction fields.
        /// </summary>
        private void EmployeeMessages()
        {
            DbTable employeeMessages = new DbTable();
            employeeMessages.TableName = "EmployeeMessages";
            employeeMessages.PrimaryKey.IsClustered = true;
            employeeMessages.PrimaryKey.FillFactor = 90;
            employeeMessages.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            employeeMessages.Columns.AddUniqueIdentifierColumn("GroupId", false);
            employeeMessages.Columns.AddDateTimeColumn("MessageDate", false);
            employeeMessages.Columns.AddTinyIntColumn("MessageType", false);
            employeeMessages.Columns.AddTinyIntColumn("Importance", false);
            employeeMessages.Columns.AddVarCharColumn("Subject", 50, false);
            // Message uses a text column, so unlike Subject its definition gives no length limit.
            employeeMessages.Columns.AddTextColumn("Message", false);
            employeeMessages.Columns.AddUniqueIdentifierColumn("FromSecUserId", false);
            // MessageExpiry is smalldatetime, which SQL Server stores only to the minute.
            // MessageDate and RetractedDate are full datetime columns.
            employeeMessages.Columns.AddSmallDateTimeColumn("MessageExpiry", true);
            employeeMessages.Columns.AddTinyIntColumn("SentStatus", false);
            employeeMessages.Columns.AddDateTimeColumn("RetractedDate", true);
            employeeMessages.Columns.AddUniqueIdentifierColumn("RetractedSecUserId", true);
            ReferentialConstraint item = employeeMessages.AddReferentialConstraint();
            item.PrimaryKeyTable = "SecUser";
            item.ForeignKeyTable = employeeMessages.TableName;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("FromSecUserId");
            // Both keys point at SecUser, so the foreign column is appended to the name. This
            // gives FK_EmployeeMessages_SecUser_FromSecUserId and
            // FK_EmployeeMessages_SecUser_RetractedSecUserId; without the suffix the two
            // constraint names would be identical.
            item.ConstraintName = "FK_" + employeeMessages.TableName + "_" + item.PrimaryKeyTable + "_FromSecUserId";
            item.UpdateRule = DbConstraintRule.NoAction;
            // Neither SecUser key cascades, so a user who sent or retracted a message cannot be
            // deleted while those message rows exist.
            item.DeleteRule = DbConstraintRule.NoAction;
            item = employeeMessages.AddReferentialConstraint();
            item.PrimaryKeyTable = "SecUser";
            item.ForeignKeyTable = employeeMessages.TableName;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("RetractedSecUserId");
            item.ConstraintName = "FK_" + employeeMessages.TableName + "_" + item.PrimaryKeyTable + "_RetractedSecUserId";
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeeMessages);
        }
        /// <summary>
        /// Builds the per-employee penalty table. Each row ties an employee to a Penalty, with a
        /// money Amount and two bit flags.
        /// </summary>
        private void EmployeePenalty()
        {
            DbTable employeePenalty = new DbTable();
            employeePenalty.TableName = "EmployeePenalty";
            employeePenalty.PrimaryKey.IsClustered = true;
            employeePenalty.PrimaryKey.FillFactor = 90;
            employeePenalty.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            employeePenalty.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
            employeePenalty.Columns.AddUniqueIdentifierColumn("PenaltyID", false);
            employeePenalty.Columns.AddMoneyColumn("Amount", false);
            // Both flags pass false, false to AddBitColumn, the same three-argument form used for
            // IsActive in EmployeeType.
            employeePenalty.Columns.AddBitColumn("PaidIfExceedsGross", false, false);
            employeePenalty.Columns.AddBitColumn("PaidIfNotRostered", false, false);
            ReferentialConstraint item = employeePenalty.AddReferentialConstraint();
            item.PrimaryKeyTable = "Employee";
            item.ForeignKeyTable = employeePenalty.TableName;
            item.ConstraintName = "FK_" + employeePenalty.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("EmployeeId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            item = employeePenalty.AddReferentialConstraint();
            item.PrimaryKeyTable = "Penalty";
            item.ForeignKeyTable = employeePenalty.TableName;
            // This name uses a literal _Penalty instead of reading PrimaryKeyTable and comes out
            // as FK_EmployeePenalty_Penalty. It does not follow a change to the parent table name
            // on its own.
            item.ConstraintName = "FK_" + employeePenalty.TableName + "_Penalty";
            item.PrimaryColumns.AddColumn("Id");
            item.ForeignColumns.AddColumn("PenaltyID");
            item.UpdateRule = DbConstraintRule.NoAction;
            // Both keys use NoAction, so neither an Employee nor a Penalty that has rows here can
            // be deleted.
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeePenalty);
        }
        /// <summary>
        /// Builds each employee's standard week. The composite key (EmployeeId, DayOfWeekId,
        /// WeekNumber) lets Monday in week 1 and Monday in week 2 coexist, but allows only one
        /// Monday row in week 1.
        /// </summary>
        private void EmployeeStandardWeek()
        {
            DbTable employeeStandardWeek = new DbTable();
            employeeStandardWeek.TableName = "EmployeeStandardWeek";
            employeeStandardWeek.PrimaryKey.IsClustered = true;
            employeeStandardWeek.PrimaryKey.FillFactor = 0;
            employeeStandardWeek.Columns.AddPKColumn("EmployeeId", "UNIQUEIDENTIFIER");
            employeeStandardWeek.Columns.AddPKColumn("DayOfWeekId", "TINYINT");
            // WeekNumber passes "1" as a third argument, the same form used for the ActualsInd and
            // Hour key columns of HourlyRevenue.
            employeeStandardWeek.Columns.AddPKColumn("WeekNumber", "INT", "1");
            // WorkingHoursCategoryId is non-null and is passed the SQL expression
            // [dbo].[EmptyGuid]() as its default. The column object is kept so that
            // WorkforceFunctions.OnAfterAddEmployeeStandardWeek_WorkingHoursCategoryId can be
            // subscribed to its OnAfterAddColumn event.
            DbColumn item = employeeStandardWeek.Columns.AddUniqueIdentifierColumn("WorkingHoursCategoryId", "[dbo].[EmptyGuid]()", false);
            item.OnAfterAddColumn += new ColumnChangeEvent(WorkforceFunctions.OnAfterAddEmployeeStandardWeek_WorkingHoursCategoryId);
            employeeStandardWeek.Columns.AddTinyIntColumn("PartDayWeekId", true);
            // DayTypeId is not declared as a column in this definition. Instead it is listed in
            // the table's MarkedForDeath collection.
            employeeStandardWeek.MarkedForDeath.AddColumn("DayTypeId");
            ReferentialConstraint item2 = employeeStandardWeek.AddReferentialConstraint();
            item2.PrimaryKeyTable = "Employee";
            item2.ForeignKeyTable = employeeStandardWeek.TableName;
            item2.ConstraintName = "FK_" + employeeStandardWeek.TableName + "_Employee";
            item2.PrimaryColumns.AddColumn("Id");
            item2.ForeignColumns.AddColumn("EmployeeId");
            item2.UpdateRule = DbConstraintRule.NoAction;
            item2.DeleteRule = DbConstraintRule.Cascade;
            item2 = employeeStandardWeek.AddReferentialConstraint();
            // The parent column is WorkingHoursCategoryId rather than an ID column, so that name
            // must exist as the key of WorkingHoursCategories.
            item2.PrimaryKeyTable = "WorkingHoursCategories";
            item2.ForeignKeyTable = employeeStandardWeek.TableName;
            item2.ConstraintName = "FK_" + employeeStandardWeek.TableName + "_WorkingHoursCategories";
            item2.PrimaryColumns.AddColumn("WorkingHoursCategoryId");
            item2.ForeignColumns.AddColumn("WorkingHoursCategoryId");
            item2.UpdateRule = DbConstraintRule.NoAction;
            // Both keys cascade on delete: removing an Employee or a working hours category
            // removes the matching standard-week rows.
            item2.DeleteRule = DbConstraintRule.Cascade;
            Tables.Add(employeeStandardWeek);
        }
        /// <summary>
        /// Builds the employee type table. It holds a Description of up to 50 Unicode characters, a
        /// required WageRateID, an IsActive flag, an UpdateNumber passed 0, and optional WorkTypeId
        /// and BreakTimeSetupId columns.
        /// </summary>
        private void EmployeeType()
        {
            DbTable employeeType = new DbTable();
            employeeType.TableName = "EmployeeType";
            employeeType.PrimaryKey.IsClustered = true;
            employeeType.PrimaryKey.FillFactor = 90;
            employeeType.Columns.AddPKColumn("ID", "UniqueIdentifier");
            employeeType.Columns.AddNVarCharColumn("Description", 50, false);
            employeeType.Columns.AddUniqueIdentifierColumn("WageRateID", false);
            employeeType.Columns.AddBitColumn("IsActive", true, false);
            employeeType.Columns.AddIntColumn("UpdateNumber", 0, false);
            employeeType.Columns.AddTinyIntColumn("WorkTypeId", true);
            employeeType.Columns.AddBitColumn("IsBaseWageRateForLeaveLoading", false);
            employeeType.Columns.AddUniqueIdentifierColumn("BreakTimeSetupId", true);
            // Index names are derived from the table name: IX_EmployeeType on Description and
            // IX_EmployeeType_1 on WageRateID. Both are non-unique and non-clustered, because the
            // primary key takes the clustered slot.
            DbIndex item = employeeType.AddIndex("IX_" + employeeType.TableName);
            item.IsUnique = false;
            item.Columns.AddColumn("Description", false);
            item.FillFactor = 90;
            item.IsClustered = false;
            item = employeeType.AddIndex("IX_" + employeeType.TableName + "_1");
            item.IsUnique = false;
            item.Columns.AddColumn("WageRateID", false);
            item.FillFactor = 90;
            item.IsClustered = false;
            // The unique constraint IX_EmployeeType_Desc_Unique is what rejects two types with the
            // same Description; the plain index above does not.
            UniqueKeyConstraint item2 = employeeType.AddUniqueConstraint("IX_" + employeeType.TableName + "_Desc_Unique");
            item2.Columns.AddColumn("Description", false);
            item2.FillFactor = 90;
            item2.IsClustered = false;
            ReferentialConstraint item3 = employeeType.AddReferentialConstraint();
            item3.PrimaryKeyTable = "WageRate";
            item3.ForeignKeyTable = employeeType.TableName;
            item3.ConstraintName = "FK_" + employeeType.TableName + "_" + item3.PrimaryKeyTable;
            item3.PrimaryColumns.AddColumn("ID");
            item3.ForeignColumns.AddColumn("WageRateID");
            item3.UpdateRule = DbConstraintRule.NoAction;
            // NoAction on delete keeps a WageRate from being deleted while any employee type still
            // refers to it.
            item3.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeeType);
        }
        /// <summary>
        /// Builds the many-to-many link between employee types and penalties. The key
        /// (EmployeeTypeId, PenaltyId) allows each pairing only once.
        /// </summary>
        private void EmployeeTypePenalty()
        {
            DbTable employeeTypePenalty = new DbTable();
            employeeTypePenalty.TableName = "EmployeeTypePenalty";
            employeeTypePenalty.PrimaryKey.IsClustered = true;
            employeeTypePenalty.PrimaryKey.FillFactor = 0;
            // The primary key constraint is given the explicit name PK_EmployeeTypePenalty_1.
            employeeTypePenalty.PrimaryKey.ConstraintName = "PK_EmployeeTypePenalty_1";
            employeeTypePenalty.Columns.AddPKColumn("EmployeeTypeId", "UNIQUEIDENTIFIER");
            employeeTypePenalty.Columns.AddPKColumn("PenaltyId", "UNIQUEIDENTIFIER");
            ReferentialConstraint item = employeeTypePenalty.AddReferentialConstraint();
            item.PrimaryKeyTable = "EmployeeType";
            item.ForeignKeyTable = employeeTypePenalty.TableName;
            item.ConstraintName = "FK_" + employeeTypePenalty.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("EmployeeTypeId");
            item.UpdateRule = DbConstraintRule.NoAction;
            // Both sides cascade on delete, so removing either an EmployeeType or a Penalty drops
            // its links in this table.
            item.DeleteRule = DbConstraintRule.Cascade;
            item = employeeTypePenalty.AddReferentialConstraint();
            item.PrimaryKeyTable = "Penalty";
            item.ForeignKeyTable = employeeTypePenalty.TableName;
            item.ConstraintName = "FK_" + employeeTypePenalty.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("PenaltyId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.Cascade;
            Tables.Add(employeeTypePenalty);
        }
        /// <summary>
        /// Builds the visa table. GroupId is a foreign key to Area with NoAction, and this is the
        /// only public method in this file.
        /// </summary>
        public void EmployeeVisa()
        {
            DbTable employeeVisa = new DbTable();
            employeeVisa.TableName = "EmployeeVisa";
            employeeVisa.PrimaryKey.IsClustered = true;
            employeeVisa.PrimaryKey.FillFactor = 0;
            employeeVisa.Columns.AddPKColumn("Id", "UNIQUEIDENTIFIER");
            employeeVisa.Columns.AddUniqueIdentifierColumn("GroupId", false);
            employeeVisa.Columns.AddVarCharColumn("Description", 50, false);
            // AddIntColumn returns the column, so AddDescription can be chained to attach the text
            // to it. Both int columns pass 0 as their second argument.
            employeeVisa.Columns.AddIntColumn("MaximumHoursPerWeek", 0).AddDescription("Maximum scheduled hours in a working week");
            employeeVisa.Columns.AddIntColumn("ExpiryMonths", 0).AddDescription("Number of months added to the employement start date before they can no longer be scheduled");
            ReferentialConstraint item = employeeVisa.AddReferentialConstraint();
            item.PrimaryKeyTable = "Area";
            item.ForeignKeyTable = employeeVisa.TableName;
            item.ConstraintName = "FK_" + employeeVisa.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("Id");
            item.ForeignColumns.AddColumn("GroupId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(employeeVisa);
        }
        /// <summary>
        /// Builds a one-column table keyed on RosterDate. Because the only column is the key, each
        /// date can be stored once, and inserting a duplicate date fails.
        /// </summary>
        private void Fin_tmpPenCalcDate()
        {
            DbTable fin_tmpPenCalcDate = new DbTable();
            fin_tmpPenCalcDate.TableName = "Fin_tmpPenCalcDate";
            fin_tmpPenCalcDate.PrimaryKey.IsClustered = true;
            fin_tmpPenCalcDate.PrimaryKey.FillFactor = 0;
            // The key constraint is given the explicit name ix_tmpPenCalcDate.
            fin_tmpPenCalcDate.PrimaryKey.ConstraintName = "ix_tmpPenCalcDate";
            fin_tmpPenCalcDate.Columns.AddPKColumn("RosterDate", "SMALLDATETIME");
            Tables.Add(fin_tmpPenCalcDate);
        }
        /// <summary>
        /// Builds the fingerprint table with a nonclustered primary key and no fill factor set.
        /// Features is varbinary of up to 3000 bytes and, like FingerID and FingerMask, is
        /// nullable.
        /// </summary>
        private void Fingerprints()
        {
            DbTable fingerprints = new DbTable();
            fingerprints.TableName = "Fingerprints";
            fingerprints.PrimaryKey.IsClustered = false;
            fingerprints.Columns.AddPKColumn("Id", "UniqueIdentifier");
            fingerprints.Columns.AddColumn("Features", "VARBINARY", 3000, true);
            fingerprints.Columns.AddIntColumn("FingerID", true);
            fingerprints.Columns.AddIntColumn("FingerMask", true);
            Tables.Add(fingerprints);
        }
        /// <summary>
        /// Builds the grace period table, which has no foreign keys. RefCode and RefID are both
        /// non-null, but nothing here constrains what they refer to.
        /// </summary>
        private void GracePeriod()
        {
            DbTable gracePeriod = new DbTable();
            gracePeriod.TableName = "GracePeriod";
            gracePeriod.PrimaryKey.IsClustered = true;
            gracePeriod.PrimaryKey.FillFactor = 0;
            gracePeriod.Columns.AddPKColumn("Id", "UniqueIdentifier");
            gracePeriod.Columns.AddIntColumn("RefCode", false);
            gracePeriod.Columns.AddUniqueIdentifierColumn("RefID", false);
            // ClockOn, ClockOff and TotalLength are ints passed 0. The three increment columns
            // below are smallints passed 15, with a range of -32768 to 32767.
            gracePeriod.Columns.AddIntColumn("ClockOn", 0, false);
            gracePeriod.Columns.AddIntColumn("ClockOff", 0, false);
            gracePeriod.Columns.AddIntColumn("TotalLength", 0, false);
            gracePeriod.Columns.AddSmallIntColumn("StartIncrement", 15, false);
            gracePeriod.Columns.AddSmallIntColumn("EndIncrement", 15, false);
            gracePeriod.Columns.AddSmallIntColumn("BreakLengthIncrement", 15, false);
            Tables.Add(gracePeriod);
        }
        private void HourlyRevenue()
        {
            DbTable hourlyRevenue = new DbTable();
            // No PrimaryKey properties are set for this table, so its clustering and fill factor
            // are whatever DbTable starts with.
            hourlyRevenue.TableName = "HourlyRevenue";
            hourlyRevenue.Columns.AddPKColumn("RevStreamId", "UNIQUEIDENTIFIER");
            hourlyRevenue.Columns.AddPKColumn("SiteId", "UNIQUEIDENTIFIER");
            // The key spans five columns. Rows for the same stream, site and DateTime that differ
            // only in ActualsInd or Hour are stored as separate rows.
            hourlyRevenue.Columns.AddPKColumn("DateTime", "DateTime");
            hourlyRevenue.Columns.AddPKColumn("ActualsInd", "BIT", "1");
            hourlyRevenue.Columns.AddPKColumn("Hour", "INT", "0");
            hourlyRevenue.Columns.AddMoneyColumn("Amount", 0m);
            ReferentialConstraint item = hourlyRevenue.AddReferentialConstraint();
            item.PrimaryKeyTable = "RevenueStream";
            item.ForeignKeyTable = hourlyRevenue.TableName;
            item.ConstraintName = "FK_" + hourlyRevenue.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("Id");
            item.ForeignColumns.AddColumn("RevStreamID");
            item.UpdateRule = DbConstraintRule.NoAction;
            // Deleting a RevenueStream removes its hourly rows. The Area key on SiteId uses
            // NoAction, so an Area with rows here cannot be deleted.
            item.DeleteRule = DbConstraintRule.Cascade;
            item = hourlyRevenue.AddReferentialConstraint();
            item.PrimaryKeyTable = "Area";
            item.ForeignKeyTable = hourlyRevenue.TableName;
            item.ConstraintName = "FK_" + hourlyRevenue.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("Id");
            item.ForeignColumns.AddColumn("SiteId");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(hourlyRevenue);
        }
        /// <summary>
        /// Builds the application lookup, keyed by an INT ID rather than a GUID. This is why every
        /// ApplicationID foreign column in this file is declared with AddIntColumn.
        /// </summary>
        private void ifApplications()
        {
            DbTable ifApplications = new DbTable();
            ifApplications.TableName = "ifApplications";
            ifApplications.PrimaryKey.IsClustered = true;
            ifApplications.PrimaryKey.FillFactor = 0;
            ifApplications.Columns.AddPKColumn("ID", "INT");
            ifApplications.Columns.AddNVarCharColumn("AppCode", 20, false);
            ifApplications.Columns.AddNVarCharColumn("Application", 50, false);
            Tables.Add(ifApplications);
        }
        /// <summary>
        /// Builds the department mapping. Each row holds a DepartmentCode of up to 40 Unicode
        /// characters for one application, plus optional AreaId, LocationID and Label.
        /// </summary>
        private void ifDepartments()
        {
            DbTable ifDepartments = new DbTable();
            ifDepartments.TableName = "ifDepartments";
            ifDepartments.PrimaryKey.IsClustered = true;
            ifDepartments.PrimaryKey.FillFactor = 0;
            ifDepartments.Columns.AddPKColumn("ID", "UniqueIdentifier");
            // AreaId is nullable and has no foreign key here. LocationID, by contrast, is checked
            // against ifLocations whenever it is not null.
            ifDepartments.Columns.AddUniqueIdentifierColumn("AreaId", true);
            ifDepartments.Columns.AddIntColumn("ApplicationID", false);
            ifDepartments.Columns.AddUniqueIdentifierColumn("LocationID", true);
            ifDepartments.Columns.AddNVarCharColumn("DepartmentCode", 40, false);
            ifDepartments.Columns.AddNVarCharColumn("Label", 50, true);
            ReferentialConstraint item = ifDepartments.AddReferentialConstraint();
            item.PrimaryKeyTable = "ifApplications";
            item.ForeignKeyTable = ifDepartments.TableName;
            item.ConstraintName = "FK_" + ifDepartments.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("ApplicationID");
            item.UpdateRule = DbConstraintRule.NoAction;
            // Neither key cascades, so an application or location that is still referenced here
            // cannot be deleted.
            item.DeleteRule = DbConstraintRule.NoAction;
            item = ifDepartments.AddReferentialConstraint();
            item.PrimaryKeyTable = "ifLocations";
            item.ForeignKeyTable = ifDepartments.TableName;
            item.ConstraintName = "FK_" + ifDepartments.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("LocationID");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(ifDepartments);
        }
        /// <summary>
        /// Builds the employee code mapping per application. EmployeeId is nullable, so a row can
        /// hold an EmployeeCode without an EmployeeId.
        /// </summary>
        private void ifEmployees()
        {
            DbTable ifEmployees = new DbTable();
            ifEmployees.TableName = "ifEmployees";
            ifEmployees.PrimaryKey.IsClustered = true;
            ifEmployees.PrimaryKey.FillFactor = 0;
            ifEmployees.Columns.AddPKColumn("ID", "UniqueIdentifier");
            ifEmployees.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            ifEmployees.Columns.AddIntColumn("ApplicationID", false);
            ifEmployees.Columns.AddNVarCharColumn("EmployeeCode", 40, false);
            ReferentialConstraint item = ifEmployees.AddReferentialConstraint();
            item.PrimaryKeyTable = "ifApplications";
            item.ForeignKeyTable = ifEmployees.TableName;
            item.ConstraintName = "FK_" + ifEmployees.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("ApplicationID");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            // Adds a non-unique index named IX_ifEmployees_EmployeeId, with IsClustered left
            // unset. Because it is not unique, one EmployeeId may appear in several rows.
            DbIndex item2;
            item2 = ifEmployees.AddIndex("IX_" + ifEmployees.TableName + "_EmployeeId");
            item2.IsUnique = false;
            item2.Columns.AddColumn("EmployeeId", false);
            item2.FillFactor = 0;
            Tables.Add(ifEmployees);
        }
        /// <summary>
        /// Builds the entitlement code mapping. Each row holds a code of up to 10 Unicode
        /// characters for a WageRateAwardID and WageRateWorkTypeId within one application. Only
        /// ApplicationID is a foreign key, so the wage-rate columns are not checked.
        /// </summary>
        private void ifIPayEntitlements()
        {
            DbTable ifIPayEntitlements = new DbTable();
            ifIPayEntitlements.TableName = "ifIPayEntitlements";
            ifIPayEntitlements.PrimaryKey.IsClustered = true;
            ifIPayEntitlements.PrimaryKey.FillFactor = 0;
            ifIPayEntitlements.Columns.AddPKColumn("ID", "UniqueIdentifier");
            ifIPayEntitlements.Columns.AddUniqueIdentifierColumn("WageRateAwardID", false);
            // WageRateWorkTypeId passes 0 and false, the same three-argument form used for
            // UpdateNumber in EmployeeType.
            ifIPayEntitlements.Columns.AddIntColumn("WageRateWorkTypeId", 0, false);
            ifIPayEntitlements.Columns.AddIntColumn("ApplicationID", false);
            ifIPayEntitlements.Columns.AddNVarCharColumn("EntitlementCode", 10, false);
            ReferentialConstraint item = ifIPayEntitlements.AddReferentialConstraint();
            item.PrimaryKeyTable = "ifApplications";
            item.ForeignKeyTable = ifIPayEntitlements.TableName;
            item.ConstraintName = "FK_" + ifIPayEntitlements.TableName + "_" + item.PrimaryKeyTable;
            item.PrimaryColumns.AddColumn("ID");
            item.ForeignColumns.AddColumn("ApplicationID");
            item.UpdateRule = DbConstraintRule.NoAction;
            item.DeleteRule = DbConstraintRule.NoAction;
            Tables.Add(ifIPayEntitlements);
        }
    }
}
