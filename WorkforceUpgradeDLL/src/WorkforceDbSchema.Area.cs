/*
 * Defines the Area table: a GUID-keyed area that may point to a parent Area through SuperAreaId,
 * with site, group, revenue and provisioning fields. Besides the columns, it declares a unique
 * constraint on description per site, two plain indexes and the self-referencing foreign key, then
 * appends the definition to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void Area()
        {
            DbTable tbl = new DbTable() { TableName = "Area" };
            tbl.PrimaryKey.IsClustered = false;

            tbl.Columns.AddPKColumn("ID", "UNIQUEIDENTIFIER");
            tbl.Columns.AddUniqueIdentifierColumn("SuperAreaId", true);
            tbl.Columns.AddNVarCharColumn("Description", 50, false);
            tbl.Columns.AddBitColumn("IsActive", true, false);
            tbl.Columns.AddIntColumn("UpdateNumber", 0, false);
            tbl.Columns.AddBitColumn("IsSpecificEmployeeTypes", false, false);
            tbl.Columns.AddNVarCharColumn("ADesc", 6, true).AddDescription("Abbreviated Description" );
            tbl.Columns.AddTinyIntColumn("RevenueNeutral", 0, true);
            tbl.Columns.AddUniqueIdentifierColumn("SiteId", true);
            // GroupId is not nullable, and its default is the database function
            // [dbo].[EmptyGuid]() rather than a literal value.
            tbl.Columns.AddUniqueIdentifierColumn("GroupId", "[dbo].[EmptyGuid]()", false);
            tbl.Columns.AddUniqueIdentifierColumn("RevenueSiteId", true);
            tbl.Columns.AddUniqueIdentifierColumn("RevenueLocationId", true);
            tbl.Columns.AddTinyIntColumn("ProvisionType", 0).AddDescription("0=None,1=Server,2=Group");
            

            // The constraint covers Description and SiteId together, so two areas may share a
            // description only when their SiteId differs. For example, "Bar" at two sites is
            // allowed, but twice at one site is not.
            var unique = tbl.AddUniqueConstraint("IX_" + tbl.TableName + "_Desc_Unique");
            unique.IsClustered = false;
            unique.Columns.AddColumn("Description");
            unique.Columns.AddColumn("SiteId");
            unique.FillFactor = 90;

            var idx = tbl.AddIndex("IX_" + tbl.TableName + "_UN");
            idx.IsUnique = false;
            idx.Columns.AddColumn("UpdateNumber",false);
            idx.FillFactor = 90;

            // This index is named simply SuperAreaId, without the IX_ prefix used by the other
            // index.
            idx = tbl.AddIndex("SuperAreaId");
            idx.IsUnique = false;
            idx.IsClustered = false;
            idx.Columns.AddColumn("SuperAreaId",false);
            idx.FillFactor = 90;

            // Self-reference: SuperAreaId must name an existing Area ID or be null. With NoAction,
            // deleting an area that still has child areas fails.
            var frg = tbl.AddReferentialConstraint();
            frg.PrimaryKeyTable = "Area";
            frg.ForeignKeyTable = tbl.TableName;
            frg.ConstraintName = "FK_" + tbl.TableName + "_" + frg.PrimaryKeyTable;
            frg.PrimaryColumns.AddColumn("ID");
            frg.ForeignColumns.AddColumn("SuperAreaId");
            frg.DeleteRule = DbConstraintRule.NoAction;
            frg.UpdateRule = DbConstraintRule.NoAction;

            Tables.Add(tbl);
        }
    }
}
