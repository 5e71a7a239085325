namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// Signs in to Xero before its payroll service is used.
    /// </summary>
    public interface IXeroAuthenticationView
    {
        /// <summary>True once signed in.</summary>
        bool Authenticate();
    }
}
