/*
 * Lets a registration presenter be run as a command: construction rejects a null presenter, and
 * each execution shows it.
 */
using Workforce.LorlaTor.Services.Commands;
using System;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.RegistrationForm
{
    public class RegistrationCommand : Command
    {
        private RegistrationPresenter m_presenter;

        public RegistrationCommand(RegistrationPresenter presenter)
        {
            if (presenter == null)

                throw new ArgumentNullException("presenter");

            this.m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            this.m_presenter.Display();

            // Display returns no outcome to check, so returning normally counts as success.
            return CommandResult.NewOkCommandResult();
        }
    }
}
