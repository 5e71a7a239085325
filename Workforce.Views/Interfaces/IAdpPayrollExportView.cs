using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The ADP export: a payroll export screen with ADP's company code and batch id.
    /// </summary>
    public interface IAdpPayrollExportView : IPayrollExportView
    {
        void AttachPresenter(AdpPayrollExportPresenter presenter);
    }
}
