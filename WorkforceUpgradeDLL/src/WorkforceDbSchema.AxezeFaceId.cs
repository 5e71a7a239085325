/*
 * Defines AxezeFaceId: one INT-keyed row of face data per employee, with a group id, an authority
 * level and eighteen required VARCHAR(900) FaceData columns. A cascading foreign key ties it to
 * Employee, and a unique constraint keeps it to one row per employee.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		private void AxezeFaceId()
		{
			DbTable tbl = new DbTable() { TableName = "AxezeFaceId" };

			tbl.Columns.AddPKColumn("FaceId", "INT");
			tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", false);
			tbl.Columns.AddUniqueIdentifierColumn("GroupId", false);
			tbl.Columns.AddIntColumn("Authority", 0, false);

			// Eighteen columns of up to 900 characters each allow 18 × 900 = 16,200 characters of
			// face data per row, and none of them may be null.
			tbl.Columns.AddVarCharColumn("FaceData1", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData2", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData3", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData4", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData5", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData6", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData7", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData8", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData9", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData10", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData11", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData12", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData13", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData14", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData15", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData16", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData17", 900, false);
			tbl.Columns.AddVarCharColumn("FaceData18", 900, false);

			var rfp = tbl.AddReferentialConstraint();
			rfp.PrimaryKeyTable = "Employee";
			rfp.ForeignKeyTable = tbl.TableName;
			rfp.ConstraintName = "FK_" + tbl.TableName + "_" + rfp.PrimaryKeyTable;
			rfp.PrimaryColumns.AddColumn("ID");
			rfp.ForeignColumns.AddColumn("EmployeeId");
			// Deleting an Employee deletes its face row, and a changed Employee ID is carried into
			// EmployeeId.
			rfp.DeleteRule = DbConstraintRule.Cascade;
			rfp.UpdateRule = DbConstraintRule.Cascade;

			// The constraint is unique on EmployeeId alone, so a second face row for the same
			// employee is rejected.
			var ux = tbl.AddUniqueConstraint("IX_" + tbl.TableName + "_Employee_Unique");
			ux.Columns.AddColumn("EmployeeId", false);
			ux.FillFactor = 90;
			ux.IsClustered = false;

			Tables.Add(tbl);
		}
	}
}
