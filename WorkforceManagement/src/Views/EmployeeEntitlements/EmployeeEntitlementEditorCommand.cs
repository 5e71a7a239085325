/*
 * Command that opens the entitlement editor: executing it asks the presenter passed at
 * construction to display, then reports success.
 */
using System;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.EmployeeEntitlements
{
    public class EmployeeEntitlementEditorCommand : Workforce.LorlaTor.Services.Commands.Command
    {
        private EmployeeEntitlementPresenter m_presenter;

        public EmployeeEntitlementEditorCommand(EmployeeEntitlementPresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.Display();
            // Reached only if Display returns; an exception from it propagates instead of an OK
            // result.
            return CommandResult.NewOkCommandResult();
        }
    }
}
