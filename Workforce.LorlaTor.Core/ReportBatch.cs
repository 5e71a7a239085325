using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A batch of reports sent together to its recipients (table ReportBatch; its reports in
    /// ReportBatchDetail); IncludePayroll adds the payroll files ("Export Financials").
    /// </summary>
    public class ReportBatch
    {
        public Guid Id { get; set; }
        public Guid GroupId { get; set; }
        public string Description { get; set; }
        public bool IncludePayroll { get; set; }
        public string Recipients { get; set; }
    }
}
