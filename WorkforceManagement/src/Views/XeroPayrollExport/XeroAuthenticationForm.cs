using Workforce.Views.Interfaces;

namespace WorkforceManagement.Views.XeroPayrollExport
{
    /// <summary>
    /// Plain stand-in for the Xero sign-in (Xero's sign-in service is not rebuilt here): it signs
    /// in at once, so the payroll service at the XeroPayrollUrl setting (the stand-in
    /// stubs/XeroPayroll) is used without credentials.
    /// </summary>
    public class XeroAuthenticationForm : IXeroAuthenticationView
    {
        public bool Authenticate()
        {
            return true;
        }
    }
}
