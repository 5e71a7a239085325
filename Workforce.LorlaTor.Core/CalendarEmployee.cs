using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A day of an employee's calendar (table CalendarEmployee): leave requested or taken, and
    /// where it stands.
    /// </summary>
    public class CalendarEmployee
    {
        public Guid Id { get; set; }
        public Leave NotAvailable { get; set; }
        public DateTime CalendarDate { get; set; }
        public SimpleEmployee Employee { get; set; }
        public string UserComments { get; set; }
        public EmployeeLeaveRequestApprovalStatus Status { get; set; }
        public bool IsRequested { get; set; }
        public bool IsCancelled { get; set; }
        public SecurityUser ApprovedBy { get; set; }
        public DateTime ApprovedDate { get; set; }
        public DateTime ProcessedInWeekending { get; set; }
        public decimal LeaveHours { get; set; }

        public bool IsApproved
        {
            get { return Status == EmployeeLeaveRequestApprovalStatus.Approved; }
        }
    }
}
