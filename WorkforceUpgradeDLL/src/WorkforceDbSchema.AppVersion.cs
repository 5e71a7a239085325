/*
 * Defines the AppVersion table, keyed by the DATETIME UpdateDate so each update date appears once,
 * with the database version and minimum client versions held as CHAR(10).
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void AppVersion()
        {
            DbTable tbl = new DbTable() { TableName = "AppVersion" };
            tbl.PrimaryKey.IsClustered = true;
            tbl.PrimaryKey.FillFactor = 90;

            tbl.Columns.AddPKColumn("UpdateDate", "DATETIME");
            // CHAR(10) is fixed width, so a shorter version string is stored padded with trailing
            // spaces.
            tbl.Columns.AddCharColumn("DatabaseVersion", 10, false);
            tbl.Columns.AddCharColumn("MinLorlaTorVersion", 10, false);
            tbl.Columns.AddCharColumn("MinKioskVersion", 10, false);

            Tables.Add(tbl);
        }
    }

}
