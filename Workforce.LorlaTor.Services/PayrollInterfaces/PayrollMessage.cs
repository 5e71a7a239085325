namespace Workforce.LorlaTor.Services.PayrollInterfaces
{
    /// <summary>
    /// A note or error of a payroll export about an employee (the screens list them by employee).
    /// </summary>
    public class PayrollMessage
    {
        public PayrollMessage(string employee, string message)
        {
            Employee = employee;
            Message = message;
        }

        public string Employee { get; set; }
        public string Message { get; set; }
    }
}
