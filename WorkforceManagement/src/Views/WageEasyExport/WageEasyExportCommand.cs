/*
 * A command that, when executed, has the presenter display the Wage Easy export dialog and returns
 * an OK result unless that call throws.
 */
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.Commands;

namespace WorkforceManagement.Views.WageEasyExport
{
    public class WageEasyExportCommand : Command
    {
        private WageEasyExportPresenter m_presenter;

        public WageEasyExportCommand(WageEasyExportPresenter presenter)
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
