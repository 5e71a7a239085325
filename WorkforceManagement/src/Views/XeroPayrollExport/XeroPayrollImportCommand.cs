/*
 * Wraps the import presenter in a command whose execution calls the presenter's Display, with the
 * presenter supplied at construction.
 */
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.XeroPayrollExport;

namespace WorkforceManagement.Views.XeroPayrollExport
{
    public class XeroPayrollImportCommand : Command
    {
        private XeroPayrollImportPresenter mPresenter;

        public XeroPayrollImportCommand(XeroPayrollImportPresenter presenter)
        {
            if (presenter == null)
                throw new System.ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        /// <summary>
        /// Reports an OK result once Display returns; an exception thrown by Display propagates
        /// instead of producing a result.
        /// </summary>
        protected override CommandResult DoExecuteWithResult()
        {
            mPresenter.Display();
            return CommandResult.NewOkCommandResult();
        }
    }
}
