/*
 * Wraps a presenter in a command, so executing the command shows the presenter's display and then
 * reports an OK result.
 */
using System;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Commands
{
	public class SystemSecurityCommand : Command
	{
		private SystemSecurityPresenter m_presenter;

		public SystemSecurityCommand(SystemSecurityPresenter presenter)
		{
			// Rejecting null here lets DoExecuteWithResult call Display without its own check.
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
