/*
 * Wraps the link-employee presenter in a command whose execution calls the presenter's Display,
 * with the presenter supplied at construction.
 */
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Views.XeroPayrollExport
{
    public class XeroPayrollLinkEmployeeCommand : Command
    {
        private XeroPayrollLinkEmployeePresenter mPresenter;

        public XeroPayrollLinkEmployeeCommand(XeroPayrollLinkEmployeePresenter presenter)
        {
            // Checking for null here means a missing presenter fails when the command is built
            // rather than later when it runs.
            if (presenter == null)
                throw new System.ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            mPresenter.Display();
            return CommandResult.NewOkCommandResult();
        }
    }
}
