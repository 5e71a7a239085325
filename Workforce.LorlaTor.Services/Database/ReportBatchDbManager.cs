/*
 * Stores named report batches for a group, each with a list of report ids. Save writes the batch
 * row and its report list inside one TransactionScope, and Delete removes both the same way. The
 * two tables therefore change together: if Complete is not reached, both changes are rolled back.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The report batches (table ReportBatch) and the reports in each (ReportBatchDetail).
    /// </summary>
    public class ReportBatchDbManager : BaseDBManager, IReportBatchManager
    {
        public ReportBatchDbManager()
        {
        }

        public ReportBatchDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public Collection<ReportBatch> RetrieveList(Guid groupId)
        {
            // Batches are ordered by description; the report ids are fetched separately through
            // RetrieveReports.
            return new Collection<ReportBatch>(DbQuery.Read(this, "SELECT Id, GroupId, Description, IncludePayroll, Recipients FROM ReportBatch WHERE GroupId=@GroupId ORDER BY Description", r => new ReportBatch
            {
                Id = r.Get<Guid>("Id"),
                GroupId = r.Get<Guid>("GroupId"),
                Description = r.Get<string>("Description"),
                IncludePayroll = r.Get<bool>("IncludePayroll"),
                Recipients = r.Get<string>("Recipients")
            }, "@GroupId", groupId));
        }

        public Collection<Guid> RetrieveReports(Guid reportBatchId)
        {
            return new Collection<Guid>(DbQuery.Read(this, "SELECT ReportId FROM ReportBatchDetail WHERE ReportBatchId=@ReportBatchId", r => r.Get<Guid>("ReportId"), "@ReportBatchId", reportBatchId));
        }

        /// <summary>
        /// Works as an upsert keyed on batch.Id. The update runs first, and the insert runs only
        /// when no row was changed. The list of reports is then replaced as a whole.
        /// </summary>
        public void Save(ReportBatch batch, IEnumerable<Guid> reportIds)
        {
            object[] values = { "@Id", batch.Id, "@GroupId", batch.GroupId, "@Description", batch.Description, "@IncludePayroll", batch.IncludePayroll, "@Recipients", batch.Recipients };
            using (TransactionScope scope = new TransactionScope())
            {
                if (DbQuery.Execute(this, "UPDATE ReportBatch SET GroupId=@GroupId, Description=@Description, IncludePayroll=@IncludePayroll, Recipients=@Recipients WHERE Id=@Id", values) == 0)
                    DbQuery.Execute(this, "INSERT INTO ReportBatch (Id, GroupId, Description, IncludePayroll, Recipients) VALUES (@Id, @GroupId, @Description, @IncludePayroll, @Recipients)", values);
                // The old report list is deleted even for a new batch. This is harmless there, and
                // it lets an existing batch lose reports the caller dropped.
                DbQuery.Execute(this, "DELETE FROM ReportBatchDetail WHERE ReportBatchId=@Id", "@Id", batch.Id);
                foreach (Guid reportId in reportIds)
                    DbQuery.Execute(this, "INSERT INTO ReportBatchDetail (ReportBatchId, ReportId) VALUES (@Id, @ReportId)", "@Id", batch.Id, "@ReportId", reportId);
                scope.Complete();
            }
        }

        /// <summary>
        /// Detail rows are deleted before the batch row, so no detail is ever left pointing at a
        /// deleted batch.
        /// </summary>
        public void Delete(Guid reportBatchId)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                DbQuery.Execute(this, "DELETE FROM ReportBatchDetail WHERE ReportBatchId=@Id", "@Id", reportBatchId);
                DbQuery.Execute(this, "DELETE FROM ReportBatch WHERE Id=@Id", "@Id", reportBatchId);
                scope.Complete();
            }
        }
    }
}
