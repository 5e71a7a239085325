/*
 * Defines the AreaEmployeeType link table: one row per Area and EmployeeType pair, with a
 * selection flag and an update counter, tied to both parent tables by foreign keys.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		private void AreaEmployeeType()
		{
			DbTable tbl = new DbTable() { TableName = "AreaEmployeeType" };
			tbl.PrimaryKey.IsClustered = true;
			tbl.PrimaryKey.FillFactor = 90;

			// The two key columns together form a composite primary key, so a given Area and
			// EmployeeType pair can be stored only once.
			tbl.Columns.AddPKColumn("AreaId", "UNIQUEIDENTIFIER");
			tbl.Columns.AddPKColumn("EmployeeTypeID", "UNIQUEIDENTIFIER");
			tbl.Columns.AddBitColumn("IsSelected", false, false);
			tbl.Columns.AddIntColumn("UpdateNumber", 0, false);

			
			// Both foreign keys cascade deletes, so removing an Area or an EmployeeType removes
			// its link rows. A changed parent ID is not carried into them.
			var constraint = tbl.AddReferentialConstraint();
			constraint.ForeignKeyTable = tbl.TableName;
			constraint.ForeignColumns.AddColumn("AreaId");
			constraint.PrimaryKeyTable = "Area";
			constraint.PrimaryColumns.AddColumn("ID");
			constraint.ConstraintName = "FKAreaId";
            constraint.DeleteRule = DbConstraintRule.Cascade;
            constraint.UpdateRule = DbConstraintRule.NoAction;
            
            constraint = tbl.AddReferentialConstraint();
			constraint.ForeignKeyTable = tbl.TableName;
			constraint.ForeignColumns.AddColumn("EmployeeTypeID");
			constraint.PrimaryKeyTable = "EmployeeType";
			constraint.PrimaryColumns.AddColumn("ID");
			constraint.ConstraintName = "FKEmployeeTypeID";
            constraint.DeleteRule = DbConstraintRule.Cascade;
            constraint.UpdateRule = DbConstraintRule.NoAction;

            Tables.Add(tbl);
        }
    }
}
