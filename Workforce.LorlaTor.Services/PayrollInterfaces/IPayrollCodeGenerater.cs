namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// Gives a pay line its payroll item code.
    /// </summary>
    public interface IPayrollCodeGenerater
    {
        /// <summary>The line's item code, or null when none is set up.</summary>
        string ItemCode(PayrollLine line);
    }
}
