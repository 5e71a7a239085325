/*
 * Command that opens the leave planner by calling Display on the presenter it was given, then
 * reports an OK result.
 */
using System.Transactions;
using System.Windows.Forms;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Enterprise.Domain.Services;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;
using Workforce.Services.Exceptions;
using Workforce.Services.EmailServices;

namespace WorkforceManagement.Views.LeavePlanner
{
    public class LeavePlannerCommand : Command
    {
        LeavePlannerPresenter mPresenter;

        public LeavePlannerCommand(LeavePlannerPresenter presenter)
        {
            mPresenter = presenter;
        }

        /// <summary>
        /// Always returns OK once Display returns. An exception from Display propagates instead of
        /// producing a result.
        /// </summary>
        protected override CommandResult DoExecuteWithResult()
        {
            mPresenter.Display();
            return CommandResult.NewOkCommandResult();
        }
    }
}
