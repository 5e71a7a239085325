/*
 * Defines the AppScripts table: a script number, a description, script and run dates, a status id
 * and optional status text.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void AppScripts()
        {
            // No column is added through AddPKColumn and no primary key settings are made, so this
            // definition declares columns only.
            DbTable tbl = new DbTable() { TableName = "AppScripts" };
            tbl.Columns.AddIntColumn("ScriptNumber", false);
            tbl.Columns.AddVarCharColumn("Description", 2000, false);
            tbl.Columns.AddSmallDateTimeColumn("ScriptDate", false);
            tbl.Columns.AddSmallDateTimeColumn("RunDate", false);
            tbl.Columns.AddIntColumn("StatusId", false);
            tbl.Columns.AddVarCharColumn("StatusInfo", 2000, true);

            Tables.Add(tbl);
        }
    }
}
