namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// Names a pay line's employee as the payroll system knows it.
    /// </summary>
    public interface IPayrollIdentification
    {
        /// <summary>The employee's code in the payroll system, or null when it has none.</summary>
        string EmployeeCode(PayrollLine line);
    }
}
