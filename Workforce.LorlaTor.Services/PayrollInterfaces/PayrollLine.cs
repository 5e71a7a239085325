using System;

namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// One pay line of a week's costed payroll (a PayrollActivity row) with the employee it pays
    /// and what pays it: the penalty, or the wage rate of the shift's classification for the
    /// ordinary hours. EmployeeCode and ItemCode are the payroll system's codes, filled in by the
    /// export.
    /// </summary>
    public class PayrollLine
    {
        public Guid EmployeeId { get; set; }
        public string EmployeeName { get; set; }
        public int PayrollNumber { get; set; }
        public Guid PenaltyId { get; set; }
        public Guid WageRateId { get; set; }
        public string Description { get; set; }
        public DateTime Date { get; set; }
        public decimal Units { get; set; }
        public decimal Rate { get; set; }
        public decimal Amount { get; set; }
        public string EmployeeCode { get; set; }
        public string ItemCode { get; set; }

        public bool IsOrdinaryHours
        {
            get { return PenaltyId == Guid.Empty; }
        }
    }
}
