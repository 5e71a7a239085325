namespace Workforce.Views.Presenters
{
    /// <summary>
    /// A payroll system's export, shown by its screen.
    /// </summary>
    public interface IPayrollExportPresenter
    {
        bool Display();
    }
}
