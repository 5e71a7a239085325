using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The report batches of a group (tables ReportBatch and ReportBatchDetail).
    /// </summary>
    public interface IReportBatchManager
    {
        /// <summary>The group's batches, by description.</summary>
        Collection<ReportBatch> RetrieveList(Guid groupId);

        /// <summary>The ids of the reports in the batch.</summary>
        Collection<Guid> RetrieveReports(Guid reportBatchId);

        /// <summary>Inserts or updates the batch and makes these its reports.</summary>
        void Save(ReportBatch batch, IEnumerable<Guid> reportIds);

        /// <summary>Deletes the batch and its reports.</summary>
        void Delete(Guid reportBatchId);
    }
}
