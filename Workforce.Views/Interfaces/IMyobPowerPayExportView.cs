using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The MYOB PowerPay export screen.
    /// </summary>
    public interface IMyobPowerPayExportView : IPayrollExportView
    {
        void AttachPresenter(MyobPowerPayExportPresenter presenter);
    }
}
