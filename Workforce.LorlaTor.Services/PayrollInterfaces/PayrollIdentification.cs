using System.Globalization;

namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// The employee's payroll number (Employee.PayrollReportingId; 0 is none).
    /// </summary>
    public class PayrollIdentification : IPayrollIdentification
    {
        public string EmployeeCode(PayrollLine line)
        {
            return line.PayrollNumber > 0 ? line.PayrollNumber.ToString(CultureInfo.InvariantCulture) : null;
        }
    }
}
