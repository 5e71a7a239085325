using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// One roster sent to an employee (table RosterExport): the week, the site, how and why it
    /// was sent, and the text that was sent.
    /// </summary>
    public class RosterExport
    {
        public Guid Id { get; set; }
        public Guid EmployeeId { get; set; }
        public Guid SiteId { get; set; }
        public DateTime Weekending { get; set; }
        public DateTime ExportDate { get; set; }
        public RosterExportType ExportType { get; set; }
        public RosterExportMode ExportMode { get; set; }
        public string Recipient { get; set; }
        public string Content { get; set; }
    }
}
