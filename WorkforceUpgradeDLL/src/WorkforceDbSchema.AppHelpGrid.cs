/*
 * Defines the AppHelpGrid table, with a clustered key on FunctionID as NVARCHAR(50) and an integer
 * HelpContextID, and appends the definition to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void AppHelpGrid()
        {
            DbTable tbl = new DbTable() { TableName = "AppHelpGrid" };
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;

            tbl.Columns.AddPKColumn("FunctionID", "NVARCHAR", 50);
            tbl.Columns.AddIntColumn("HelpContextID", false);

            Tables.Add(tbl);
        }
    }
}
