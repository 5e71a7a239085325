namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// A warning about a shift, such as a break that is due and not taken.
    /// </summary>
    public class PayrollWarning
    {
        public PayrollWarning(PayrollDetail payrollDetail, string message)
        {
            PayrollDetail = payrollDetail;
            Message = message;
        }

        public PayrollDetail PayrollDetail { get; private set; }
        public string Message { get; private set; }

        public override string ToString()
        {
            return Message;
        }
    }
}
