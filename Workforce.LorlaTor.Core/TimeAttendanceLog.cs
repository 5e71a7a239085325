using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A clocking sent by a time and attendance terminal.
    /// </summary>
    public class TimeAttendanceLog
    {
        public Guid Id { get; set; }
        public string PayrollNumber { get; set; }
        public int PayrollLocationNumber { get; set; }
        public int PayrollSiteNumber { get; set; }
        public string ApplicationCode { get; set; }
        public DateTime ActivityDateTime { get; set; }
        public int ActivityType { get; set; }
        public string TerminalName { get; set; }
    }
}
