/*
 * Wraps the payroll export presenter as a command. Executing it calls the presenter's Display and
 * always reports an OK result, whatever Display did.
 */
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.Commands;

namespace WorkforceManagement.Views.AdpPayrollExport
{
    public class AdpPayrollExportCommand : Command
    {
        private AdpPayrollExportPresenter m_presenter;

        public AdpPayrollExportCommand(AdpPayrollExportPresenter presenter)
        {
            m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.Display();

            return CommandResult.NewOkCommandResult();
        }
    }
}
