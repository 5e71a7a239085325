using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.MyobPowerPayExport
{
    /// <summary>
    /// MyobPowerPayExportCommand class
    /// </summary>
    public class MyobPowerPayExportCommand : Command
    {
        public MyobPowerPayExportCommand(MyobPowerPayExportPresenter presenter)
        {
            // Rejects null so execution never runs without a presenter.
            if (presenter == null) { throw new System.ArgumentNullException("presenter"); }
            m_presenter = presenter;
        }

        /// <summary>
        /// Executes the command using the result class.
        /// </summary>
        /// <returns>The result of the executed command.</returns>
        /// <exclude/>
        protected override Workforce.LorlaTor.Services.Commands.CommandResult DoExecuteWithResult()
        {
            // Whatever the dialog returns is ignored. The command reports OK even when the user
            // cancels.
            m_presenter.Display();
            return CommandResult.NewOkCommandResult();
        }

        private MyobPowerPayExportPresenter m_presenter;
    }
}
