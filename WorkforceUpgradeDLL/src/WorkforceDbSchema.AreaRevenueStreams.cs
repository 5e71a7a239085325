/*
 * Defines AreaRevenueStreams, which holds a RevenuePercent for each Area and RevenueStream pair,
 * with a foreign key to each of the two tables, and appends it to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void AreaRevenueStreams()
        {
            DbTable tbl = new DbTable() { TableName = "AreaRevenueStreams" };
            tbl.PrimaryKey.ConstraintName = "PK_AreaRevenueStreams";
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;


            tbl.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("RevenueStreamId", "UniqueIdentifier");
            // Precision 5 and scale 4 leave one digit before the point, so values reach at most
            // 9.9999. For example, 0.2500 fits but 12.5 does not.
            tbl.Columns.AddNumericColumn("RevenuePercent", 0M, false, 5, 4);

            var constraint = tbl.AddReferentialConstraint();
            constraint.PrimaryKeyTable = "Area";
            constraint.ForeignKeyTable = tbl.TableName;
            constraint.ConstraintName = "FK_" + tbl.TableName + "_" + constraint.PrimaryKeyTable;
            constraint.PrimaryColumns.AddColumn("ID");
            constraint.ForeignColumns.AddColumn("AreaId");
            // Deleting an Area removes its revenue stream rows; a changed Area ID is not carried
            // into them.
            constraint.DeleteRule = DbConstraintRule.Cascade;
            constraint.UpdateRule = DbConstraintRule.NoAction;


            constraint = tbl.AddReferentialConstraint();
            constraint.PrimaryKeyTable = "RevenueStream";
            constraint.ForeignKeyTable = tbl.TableName;
            constraint.ConstraintName = "FK_" + tbl.TableName + "_" + constraint.PrimaryKeyTable;
            constraint.PrimaryColumns.AddColumn("ID");
            constraint.ForeignColumns.AddColumn("RevenueStreamId");
            // NoAction on delete: a RevenueStream still referenced by any row here cannot be
            // deleted until those rows are removed.
            constraint.DeleteRule = DbConstraintRule.NoAction;
            constraint.UpdateRule = DbConstraintRule.NoAction;

            Tables.Add(tbl);
        }
    }
}
