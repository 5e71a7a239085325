using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The MicrOpay Meridian export screen.
    /// </summary>
    public interface IMeridianExportView : IPayrollExportView
    {
        void AttachPresenter(MeridianExportPresenter presenter);
    }
}
