using System.Linq;

namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// A payroll system's rules for codes: the employee needs a payroll number, and every line
    /// (or, where the layout has a column of its own for the ordinary hours, every penalty line)
    /// an item code of at most the given length, digits only where the system wants numbers.
    /// </summary>
    public class PayrollCodeValidator : IPayrollCodeValidator
    {
        private readonly int m_maxLength;
        private readonly bool m_isNumeric;
        private readonly bool m_isOrdinaryCoded;

        public PayrollCodeValidator(int maxLength, bool isNumeric, bool isOrdinaryCoded)
        {
            m_maxLength = maxLength;
            m_isNumeric = isNumeric;
            m_isOrdinaryCoded = isOrdinaryCoded;
        }

        public string Validate(PayrollLine line)
        {
            if (line.EmployeeCode == null)
                return "The employee has no payroll number.";
            if (line.IsOrdinaryHours && !m_isOrdinaryCoded)
                return null;
            if (string.IsNullOrEmpty(line.ItemCode))
                return "\"" + line.Description + "\" has no payroll item code.";
            if (line.ItemCode.Length > m_maxLength || (m_isNumeric && !line.ItemCode.All(char.IsDigit)))
                return "The item code \"" + line.ItemCode + "\" of \"" + line.Description + "\" must be " + (m_isNumeric ? "a number of at most " : "at most ") + m_maxLength + (m_isNumeric ? " digits." : " characters.");
            return null;
        }
    }
}
