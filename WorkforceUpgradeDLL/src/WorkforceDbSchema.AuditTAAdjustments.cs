/*
 * Defines AuditTAAdjustments. Each row holds the initial and adjusted start, end and two break
 * times side by side, along with the user, source, reason, area, employee and roster detail
 * involved. Only the reason is tied by a foreign key, to the Code table.
 */
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Core.Extensions;

namespace WorkforceUpgrade.DLL
{
	public partial class WorkforceDbSchema
	{
		private void AuditTAAdjustments()
		{
			
			DbTable tbl = new DbTable() { TableName = "AuditTAAdjustments" };

			tbl.Columns.AddPKColumn("Id", "UniqueIdentifier");
			// UserId and SourceId take [dbo].[EmptyGuid]() and 0 when an insert leaves them out.
			tbl.Columns.AddUniqueIdentifierColumn("UserId", "[dbo].[EmptyGuid]()");
			tbl.Columns.AddIntColumn("SourceId", 0);
			tbl.Columns.AddUniqueIdentifierColumn("AdjustReasonId", true);
			// AuditDateTime is DATETIME, while the shift and break times are SMALLDATETIME, which
			// SQL Server keeps only to the minute.
			tbl.Columns.AddDateTimeColumn("AuditDateTime", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialStartTime", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialEndTime", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialBreakStart1", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialBreakEnd1", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialBreakStart2", true);
			tbl.Columns.AddSmallDateTimeColumn("InitialBreakEnd2", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjStartTime", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjEndTime", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjBreakStart1", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjBreakEnd1", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjBreakStart2", true);
			tbl.Columns.AddSmallDateTimeColumn("AdjBreakEnd2", true);
		
			tbl.Columns.AddUniqueIdentifierColumn("AreaId", false);
			tbl.Columns.AddUniqueIdentifierColumn("EmployeeId", true);
			tbl.Columns.AddUniqueIdentifierColumn("RosterDetailId", true); 
			tbl.Columns.AddTinyIntColumn("AdjustmentType", 0,false);


			var rfp = tbl.AddReferentialConstraint();
			rfp.PrimaryKeyTable = "Code";
			rfp.ForeignKeyTable = tbl.TableName;

			rfp.PrimaryColumns.AddColumn("ID");
			rfp.ForeignColumns.AddColumn("AdjustReasonId");

			rfp.UpdateRule = DbConstraintRule.NoAction;
			rfp.DeleteRule = DbConstraintRule.NoAction;
			// The name resolves to FK_AuditTAAdjustments_Code_AdjustReasonId. NoAction on both
			// rules means a Code row still used as a reason cannot be deleted.
			rfp.ConstraintName = "FK_" + tbl.TableName + "_" + rfp.PrimaryKeyTable + "_AdjustReasonId";

			Tables.Add(tbl);
		}
	}
}
