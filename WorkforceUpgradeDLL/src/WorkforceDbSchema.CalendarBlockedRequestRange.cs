/*
 * Defines CalendarBlockedRequestRange, a GUID-keyed start and end date range for a site, and
 * appends it to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {

        private void CalendarBlockedRequestRange()
        {
            DbTable tbl = new DbTable() { TableName = "CalendarBlockedRequestRange" };
            tbl.PrimaryKey.IsClustered = false;

            tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
            tbl.Columns.AddSmallDateTimeColumn("StartDate", false);
            tbl.Columns.AddSmallDateTimeColumn("EndDate", false);
            tbl.Columns.AddUniqueIdentifierColumn("SiteId",false);

            var frg = tbl.AddReferentialConstraint();
            // SiteId points at the Area table's Id, so a site here is an Area row. With NoAction
            // on both rules, that area cannot be deleted while ranges reference it.
            frg.PrimaryKeyTable = "Area";
            frg.ForeignKeyTable = tbl.TableName;
            frg.ConstraintName = "FK_CalendarBlockedRequestRange_SiteId";
            frg.PrimaryColumns.AddColumn("Id");
            frg.ForeignColumns.AddColumn("SiteId");
            frg.UpdateRule = DbConstraintRule.NoAction;
            frg.DeleteRule = DbConstraintRule.NoAction;

            Tables.Add(tbl);
        }
    }
}
