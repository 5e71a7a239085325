/*
 * Defines CalendarEmployee, one row per employee per date. It records the day type, comments,
 * not-available times and pay, leave request status and approval, and leave hours. It hooks a
 * WorkforceFunctions handler onto WorkingHoursCategoryId and lists StdDayTypeCodeId under
 * MarkedForDeath. Five non-unique indexes, foreign keys to DayType and Employee, and a unique
 * date-and-employee constraint are added before the table is appended to Tables.
 */
using System;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;


namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		private void CalendarEmployee()
		{
			DbTable tbl = new DbTable() { TableName = "CalendarEmployee" };
			tbl.PrimaryKey.IsClustered = false;

			// The GUID key is nonclustered and is filled by NewId() when an insert supplies no
			// value.
			tbl.Columns.AddPKColumn("Id", "UniqueIdentifier","NewId()");
			// CalendarDate and ProcessedInWeekending default to 1 January 1900, the earliest value
			// SMALLDATETIME can hold.
			tbl.Columns.AddSmallDateTimeColumn("CalendarDate",new DateTime(1900,1,1), false);
			tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", "[dbo].[EmptyGuid]()", false);
			tbl.Columns.AddIntColumn("DayTypeID", true);
			tbl.Columns.AddVarCharColumn("UserComments", 4000, true);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddBitColumnNoDefault("NAFullDay", true);
            tbl.Columns.AddIntColumn("NAStartTime", true);
            tbl.Columns.AddIntColumn("NAEndTime", true);
            tbl.Columns.AddBitColumnNoDefault("NAPaid", true);
            tbl.Columns.AddUniqueIdentifierColumn("NAPaidAreaId", true);
            tbl.Columns.AddBitColumn("NAPaidInAdvance", false);
            // NUMERIC(6,2) gives four whole digits and two decimals, so the largest value is
            // 9999.99.
            tbl.Columns.AddNumericColumn("NAPaidLoading",true, 6, 2);
            tbl.Columns.AddTinyIntColumn("NALoadingTypeIndicator",true);
            tbl.Columns.AddSmallDateTimeColumn("ProcessedInWeekending",new DateTime(1900,1,1),false);
            tbl.Columns.AddTinyIntColumn("Status", false);
            tbl.Columns.AddBitColumn("IsRequested", false);
            tbl.Columns.AddBitColumn("IsCancelled", false);
            tbl.Columns.AddUniqueIdentifierColumn("ApprovedBy", true);
            tbl.Columns.AddSmallDateTimeColumn("ApprovedDate",true);
            // DECIMAL(9,4) leaves five digits before the point, so LeaveHours reaches at most
            // 99999.9999.
            tbl.Columns.AddDecimalColumn("LeaveHours", 0M, false,9,4);

            var col = tbl.Columns.AddUniqueIdentifierColumn("WorkingHoursCategoryId", true);
            // The WorkforceFunctions handler is attached to this column's OnAfterAddColumn event
            // only, not to the table.
            col.OnAfterAddColumn += WorkforceFunctions.OnAfterAddCalendarEmployee_WorkingHoursCategoryId;
            tbl.Columns.AddBitColumn("IsCertificateRequired", false).AddDescription("Employee is required to provide a sick certificate");
            tbl.Columns.AddUniqueIdentifierColumn("CloudLeaveRequestId", true);
            // StdDayTypeCodeId goes into MarkedForDeath rather than Columns, so it is not among
            // the columns declared above.
            tbl.MarkedForDeath.AddColumn("StdDayTypeCodeId");


			// All five indexes are non-unique; each uses FillFactor 0 except the DayType index,
			// which uses 90.
			var idx = tbl.AddIndex("IX_" + tbl.TableName + "_1_DayTypes");
			idx.IsUnique = false;
			idx.Columns.AddColumn("WorkingHoursCategoryId", false);
			idx.Columns.AddColumn("DayTypeId", false);
			idx.FillFactor = 0;

            idx = tbl.AddIndex("IX_" + tbl.TableName + "_CalDate_DayType");
            idx.IsUnique = false;
            idx.Columns.AddColumn("CalendarDate", false);
            idx.Columns.AddColumn("DayTypeId", false);
            idx.FillFactor = 0;


            idx = tbl.AddIndex("IX_" + tbl.TableName + "_CalendarDate");
            idx.IsUnique = false;
            idx.Columns.AddColumn("CalendarDate", false);
            idx.FillFactor = 0;


            idx = tbl.AddIndex("IX_" + tbl.TableName + "_DayType");
			idx.IsUnique = false;
			idx.Columns.AddColumn("DayTypeId", false);
			idx.FillFactor = 90;


            idx = tbl.AddIndex("IX_" + tbl.TableName + "_NAPaidAreaId");
            idx.IsUnique = false;
            idx.Columns.AddColumn("NAPaidAreaId", false);
            idx.FillFactor = 0;

			var rfp = tbl.AddReferentialConstraint();
			rfp.PrimaryKeyTable = "DayType";
			rfp.ForeignKeyTable = tbl.TableName;
			rfp.ConstraintName = "FK_Calendar_Employee_Calendar_EmpDayType";
			rfp.PrimaryColumns.AddColumn("ID");
			rfp.ForeignColumns.AddColumn("DayTypeID");
			rfp.UpdateRule = DbConstraintRule.NoAction;
			// Deleting a DayType deletes every calendar row that uses it; its ID cannot change
			// while rows reference it.
			rfp.DeleteRule = DbConstraintRule.Cascade;



            rfp = tbl.AddReferentialConstraint();
            rfp.PrimaryKeyTable = "Employee";
            rfp.ForeignKeyTable = tbl.TableName;
            rfp.ConstraintName = "FK_Calendar_Employee_Employee";
            rfp.PrimaryColumns.AddColumn("ID");
            rfp.ForeignColumns.AddColumn("EmployeeId");
            // Rows follow their Employee: they are deleted with it and updated if its ID changes.
            rfp.UpdateRule = DbConstraintRule.Cascade;
            rfp.DeleteRule = DbConstraintRule.Cascade;

            // Allows at most one row per employee per date, so a second row for the same employee
            // on the same CalendarDate is rejected. The DbColumn objects are built directly so
            // that CalendarDate can be set descending.
            var unique = tbl.AddUniqueConstraint("UX_CalendarEmployee_CalendarDate_EmployeeId");
            unique.Columns.Add(new DbColumn {ColumnName = "CalendarDate",IsAscending = false});
            unique.Columns.Add(new DbColumn {ColumnName = "EmployeeId"});


            Tables.Add(tbl);
		}
	}
}
