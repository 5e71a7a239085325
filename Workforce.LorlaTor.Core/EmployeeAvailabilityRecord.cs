using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee offered for a shift, with the classification the shift would pay and how well the employee suits it.
    /// </summary>
    public class EmployeeAvailabilityRecord
    {
        public SimpleEmployee Employee { get; set; }
        public EmployeeTypeClassification Classification { get; set; }
        public EmployeeSuitability Suitability { get; set; }
        public string AvailabilityString { get; set; }
        public decimal ScheduledHours { get; set; }
        public decimal ActualHours { get; set; }
        public decimal WageRate { get; set; }
    }
}
