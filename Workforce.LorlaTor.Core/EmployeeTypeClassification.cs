using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// An employee type with the wage classification it is paid at, for an employee.
    /// </summary>
    public class EmployeeTypeClassification
    {
        public Employee Employee { get; set; }
        public WageClassification WageClassification { get; set; }
        public EmployeeType EmployeeType { get; set; }
        public bool IsFirst { get; set; }

        /// <summary>The hourly rate the classification pays.</summary>
        public decimal AppliedWageRate()
        {
            return WageClassification == null ? 0 : WageClassification.Rate;
        }
    }
}
