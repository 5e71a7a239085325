/*
 * Defines BreakTimeSetup, a GUID-keyed named setup that BreakTimeSetupDetails rows reference
 * through BreakTimeSetupId, and appends it to Tables.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		


		private void BreakTimeSetup()
		{
			DbTable tbl = new DbTable() {
				TableName = "BreakTimeSetup"				
			};

			tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
			tbl.Columns.AddVarCharColumn("Description", 50, false);

			Tables.Add(tbl);
		}
	}
}
