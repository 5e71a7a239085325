namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// Checks a pay line's codes against what the payroll system accepts.
    /// </summary>
    public interface IPayrollCodeValidator
    {
        /// <summary>Why the payroll system would refuse the line, or null.</summary>
        string Validate(PayrollLine line);
    }
}
