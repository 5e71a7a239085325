/*
 * Adapts a presenter to the command framework: the presenter is required at construction, and each
 * execution displays it.
 */
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;
using System;

namespace WorkforceManagement.Views.RecurringAllowancesDeduction
{
    public class RecurringAllowancesDeductionsCommand : Command
    {
        private RecurringAllowancesDeductionsPresenter m_presenter;

        public RecurringAllowancesDeductionsCommand(RecurringAllowancesDeductionsPresenter presenter)
        {

            if (presenter == null)

                throw new ArgumentNullException("presenter");

            this.m_presenter = presenter;
        }
        protected override CommandResult DoExecuteWithResult()
        {
            this.m_presenter.Display();
            // Reached only when Display returns normally, so the returned result is always OK.
            return CommandResult.NewOkCommandResult();

        }
    }
}
