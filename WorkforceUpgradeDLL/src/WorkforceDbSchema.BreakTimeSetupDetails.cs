/*
 * Defines BreakTimeSetupDetails, the numbered break rules of a BreakTimeSetup. Each rule has
 * enable, paid and start-of-day flags and minute counts, and links to its parent by a cascading
 * foreign key.
 */
using System.Linq;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		/// <summary>
		/// set the break setup details
		/// </summary>
		private void BreakTimeSetupDetails()
		{
			DbTable tbl = new DbTable()
			{
				TableName = "BreakTimeSetupDetails"
			};

			tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
			tbl.Columns.AddUniqueIdentifierColumn("BreakTimeSetupId", false);
			// TINYINT holds 0 to 255, and the minute columns are SMALLINT, so each minute value
			// tops out at 32,767.
			tbl.Columns.AddTinyIntColumn("BreakNumber",0).AddDescription("Break Number");
			tbl.Columns.AddBitColumn("IsEnabled", false);
			tbl.Columns.AddSmallIntColumn("MinutesWorked", 0).AddDescription("The number of minutes worked");
			tbl.Columns.AddBitColumn("IsFromStartOfDay", false).AddDescription("The starting point from which to calculate the number of minutes in the day");
			tbl.Columns.AddSmallIntColumn("Entitlement", 0).AddDescription("THe minimum break minutes");
			tbl.Columns.AddBitColumn("IsPaid", false).AddDescription("Indicates whether the break is unpaid or paid.");
			tbl.Columns.AddSmallIntColumn("DefaultMinutesAfterRestart", 0).AddDescription("The number of minutes after the end of the previous start/restart time to insert break with forced function");

			var rfp = tbl.AddReferentialConstraint();
			rfp.PrimaryKeyTable = "BreakTimeSetup";
			rfp.ForeignKeyTable = tbl.TableName;
			rfp.ConstraintName = "FK_BreakTimeSetup_BreakTimeSetupDetails";
			rfp.PrimaryColumns.AddColumn("Id");
			rfp.ForeignColumns.AddColumn("BreakTimeSetupId");
			// Deleting a BreakTimeSetup deletes all its detail rows. Under NoAction on update, the
			// parent Id cannot change while details reference it.
			rfp.DeleteRule = DbConstraintRule.Cascade;
			rfp.UpdateRule = DbConstraintRule.NoAction;


			Tables.Add(tbl);
		}
	}
}
