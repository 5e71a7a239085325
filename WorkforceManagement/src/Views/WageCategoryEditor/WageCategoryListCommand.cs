/*
 * A command that, when executed, has the presenter show the wage category list and then returns an
 * OK result; the presenter is supplied at construction.
 */
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Services.Commands;

namespace WorkforceManagement.Views.WageCategoryEditor
{
    public class WageCategoryListCommand : Command
    {
        private WageCategoryEditorListPresenter m_presenter;
        public WageCategoryListCommand(WageCategoryEditorListPresenter presenter)
        {
            m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.DisplayList();
            return CommandResult.NewOkCommandResult();
        }
    }
}
