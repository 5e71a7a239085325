/*
 * Defines the Calendar table, where a calendar may name a parent calendar through SuperCalendarId.
 * It appends the table to Tables and only then adds that self-referencing foreign key.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		/// <summary>
		/// Create the Calendar Table
		/// </summary>
		private void Calendar()
		{
			DbTable tbl = new DbTable() { TableName = "Calendar" };

			tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
			tbl.Columns.AddNVarCharColumn("Description", 50, false);
			tbl.Columns.AddUniqueIdentifierColumn("SuperCalendarId", true);

			Tables.Add(tbl);

            // This constraint is added after Tables.Add, so it reaches the stored definition only
            // because tbl is the same object Tables now holds.
            var rfp = tbl.AddReferentialConstraint();
            rfp.PrimaryKeyTable = "Calendar";
            rfp.ForeignKeyTable = tbl.TableName;

            rfp.ConstraintName = "FK_" + tbl.TableName + "_" + rfp.PrimaryKeyTable + "_CalendarId";
            rfp.PrimaryColumns.AddColumn("ID");
            rfp.ForeignColumns.AddColumn("SuperCalendarId");

            rfp.UpdateRule = DbConstraintRule.NoAction;
            rfp.DeleteRule = DbConstraintRule.NoAction;
        }

    }
}
