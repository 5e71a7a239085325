/*
 * Runs the roster-creation wizard for the date held by the date controller, but only when the
 * security manager reports access to any of three given ids. It then opens the roster editor on
 * the roster the wizard returns.
 */
using System;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.Commands;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using RENDALOR.Security;

namespace WorkforceManagement.Views.RosterCreateWizard
{
    public class RosterCreateCommand : Command
    {
         private RosterCreatePresenter m_presenter;
         private RosterEditorPresenter m_rosterPresenter;
         DateController m_dateController;

        public RosterCreateCommand(RosterCreatePresenter presenter, RosterEditorPresenter rosterPresenter, DateController dateController)
       {
           this.m_presenter = presenter;
           this.m_rosterPresenter = rosterPresenter;
           m_dateController = dateController;
       }
        protected override CommandResult DoExecuteWithResult()
        {
            var securityManager = IoC.Resolve<SecurityManager>();
			// Without access nothing is shown, yet the command still returns an OK result.
			if (securityManager.HasAccessToAny(new int[] { 5, 6, 7 }))
			{
                Guid createdRosterID = this.m_presenter.Display(this.m_dateController.Current);
                // An empty Guid from Display means no roster was created, so the editor is not
                // opened.
                if (createdRosterID != Guid.Empty)
                {
                    this.m_rosterPresenter.Display(createdRosterID, true);
                }
			}
            return CommandResult.NewOkCommandResult();
        }
    }
}
