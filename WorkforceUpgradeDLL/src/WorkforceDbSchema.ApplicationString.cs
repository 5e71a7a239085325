/*
 * Defines a table of INT-keyed NVARCHAR(255) descriptions and appends it to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void ApplicationString()
        {
            DbTable tbl = new DbTable() { TableName = "ApplicationStrings" };
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;
            // The table is named ApplicationStrings rather than after this method, and its key
            // constraint carries the fixed name PKStringID.
            tbl.PrimaryKey.ConstraintName = "PKStringID";

            tbl.Columns.AddPKColumn("ID", "INT");
            tbl.Columns.AddNVarCharColumn("Description", 255, false);
           

            Tables.Add(tbl);
        }
    }
}
