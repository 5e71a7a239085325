/*
 * Defines the AppReport table, keyed on an INT Id. It has VARCHAR(50) text columns, a fixed-width
 * CHAR(10) ReportType, two bit flags and a nullable OptionString, and is appended to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void AppReport()
        {
            DbTable tbl = new DbTable() { TableName = "AppReport" };
            tbl.PrimaryKey.IsClustered = true;
            // Fill factor is 0 here but 90 on tables such as AppHelpGrid; SQL Server treats 0 like
            // 100 and fills index pages completely.
            tbl.PrimaryKey.FillFactor = 0;

            tbl.Columns.AddPKColumn("Id", "INT");
            tbl.Columns.AddVarCharColumn("IdDesc", 50, false);
            tbl.Columns.AddVarCharColumn("ClassString", 50, false);
            tbl.Columns.AddVarCharColumn("FriendlyName", 50, false);
            tbl.Columns.AddCharColumn("ReportType", 10, false);
            tbl.Columns.AddBitColumnNoDefault("CEReport", false);
            tbl.Columns.AddBitColumnNoDefault("CELiteReport", false);
            tbl.Columns.AddVarCharColumn("OptionString", 50, true);

            Tables.Add(tbl);
        }
    }
}
