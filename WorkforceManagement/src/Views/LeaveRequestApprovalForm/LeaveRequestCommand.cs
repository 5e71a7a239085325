/*
 * A command that shows the leave request list: executing it calls Display on the presenter given
 * at construction and reports OK. A null presenter is rejected in the constructor, so execution
 * never dereferences null.
 */
using System;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.LeaveRequestApprovalForm
{
    public class LeaveRequestCommand : Command
    {
        private LeaveRequestListPresenter m_presenter;

        public LeaveRequestCommand(LeaveRequestListPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.Display();

            return CommandResult.NewOkCommandResult();
        } 
          
    }
}
