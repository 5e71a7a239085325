using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee's balance of one leave day type (table EmployeeLeaveBalance): hours accrued,
    /// taken and adjusted by hand. Planned is the approved leave still to come, read with it.
    /// </summary>
    public class EmployeeLeaveBalance
    {
        public Guid Id { get; set; }
        public Guid EmployeeId { get; set; }
        public DayType DayType { get; set; }
        public decimal Accrued { get; set; }
        public decimal Taken { get; set; }
        public decimal Adjusted { get; set; }
        public decimal Planned { get; set; }

        public decimal Balance
        {
            get { return Accrued - Taken + Adjusted; }
        }
    }
}
