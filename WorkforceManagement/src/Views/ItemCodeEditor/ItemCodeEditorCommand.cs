/*
 * Command that, when executed, shows the item code link editor through the presenter given to its
 * constructor and then reports success.
 */
using System;

using Workforce.LorlaTor.Services.Commands;
using WorkforceManagement.Views.ItemCodeEditor;
using Workforce.Views.Presenters;


namespace WorkforceManagement.Views.ItemCodeEditor
{
    public class ItemCodeEditorCommand : Command
    {
        private ItemCodeLinkEditorPresenter m_presenter;

        public ItemCodeEditorCommand(ItemCodeLinkEditorPresenter presenter)
        {
            if (presenter == null)
                throw new ArgumentNullException("presenter");

            this.m_presenter = presenter;
        }

        /// <summary>
        /// Returns an OK result whatever happens in the editor, because nothing from Display is
        /// inspected.
        /// </summary>
        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.Display();

            return CommandResult.NewOkCommandResult();
        }
    }
}
