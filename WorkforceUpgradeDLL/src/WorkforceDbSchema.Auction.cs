/*
 * Defines the Auction table, keyed on an INT Id. It ties a required RosterDetailId to optional
 * employee, employee type and wage classification ids plus an IsCompleted flag, and declares no
 * foreign keys or key settings.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
    public partial class WorkforceDbSchema
    {
        private void Auction()
        {
            DbTable tbl = new DbTable() { TableName = "Auction" };

            tbl.Columns.AddPKColumn("Id", "INT");
            tbl.Columns.AddUniqueIdentifierColumn("RosterDetailId", false);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("EmployeeTypeId", true);
            tbl.Columns.AddUniqueIdentifierColumn("WageClassificationId", true);
            tbl.Columns.AddBitColumn("IsCompleted", false);
            
            Tables.Add(tbl);
        }
    }
}
