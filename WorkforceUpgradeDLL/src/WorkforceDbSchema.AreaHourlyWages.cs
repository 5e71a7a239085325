/*
 * Defines AreaHourlyWages: one money total per week ending, group, area, hour, actuals flag and
 * employee. It is linked to Area and Employee by cascading foreign keys, indexed on week ending
 * and group, and appended to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        /// <summary>
        /// Table to hold Area Hourly Weekly Totals
        /// </summary>
        private void AreaHourlyWages()
        {
            DbTable tbl = new DbTable() { TableName = "AreaHourlyWages" };
            tbl.PrimaryKey.ConstraintName = "PK_" + tbl.TableName;
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;

            // Six columns make up the composite key. The GETDATE() and dbo.EmptyGuid() defaults
            // apply when an insert omits WeekendingDate or GroupId.
            tbl.Columns.AddPKColumn("WeekendingDate", "SMALLDATETIME", "GETDATE()");
            tbl.Columns.AddPKColumn("GroupId", "UniqueIdentifier", "dbo.EmptyGuid()");
            tbl.Columns.AddPKColumn("AreaId", "UniqueIdentifier");
            tbl.Columns.AddPKColumn("DateHour", "SMALLDATETIME");
            tbl.Columns.AddPKColumn("ActualsIndicator", "BIT");
            tbl.Columns.AddMoneyColumn("TotalWages", 0.0M, false);
            // EmployeeId is declared after TotalWages, so it sits last in column order even though
            // it belongs to the key.
            tbl.Columns.AddPKColumn("EmployeeId", "UniqueIdentifier");
            

            var constraint = tbl.AddReferentialConstraint();
            constraint.PrimaryKeyTable = "Area";
            constraint.ForeignKeyTable = tbl.TableName;
            constraint.ConstraintName = "FK_" + tbl.TableName + "_" + constraint.PrimaryKeyTable;
            constraint.PrimaryColumns.AddColumn("ID");
            constraint.ForeignColumns.AddColumn("AreaId");
            // Cascade on both rules: deleting an Area or an Employee removes its wage rows, and a
            // changed parent ID is carried into them.
            constraint.DeleteRule = DbConstraintRule.Cascade;
            constraint.UpdateRule = DbConstraintRule.Cascade;


			constraint = tbl.AddReferentialConstraint();
            constraint.PrimaryKeyTable = "Employee";
            constraint.ForeignKeyTable = tbl.TableName;
            constraint.ConstraintName = "FK_" + tbl.TableName + "_" + constraint.PrimaryKeyTable;
            constraint.PrimaryColumns.AddColumn("ID");
            constraint.ForeignColumns.AddColumn("EmployeeId");
            constraint.DeleteRule = DbConstraintRule.Cascade;
            constraint.UpdateRule = DbConstraintRule.Cascade;

            var idx = tbl.AddIndex("IX_" + tbl.TableName + "_WeeklyStatus");
            idx.Columns.AddColumn("WeekendingDate", false);
            idx.Columns.AddColumn("GroupId", false);

            Tables.Add(tbl);
        }
    }
}
