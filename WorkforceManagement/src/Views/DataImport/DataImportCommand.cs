/*
 * Opens the data-import view when the command runs. The presenter is required at construction and
 * is dropped after one execution.
 */
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.DataImport
{
    public class DataImportCommand : Command
    {
        #region Attributes

        private DataImportPresenter mPresenter;

        #endregion

        #region Constructors

        public DataImportCommand(Workforce.Views.Presenters.DataImportPresenter presenter)
        {
            if (presenter == null) throw new System.ArgumentNullException("presenter");

            mPresenter = presenter;
        }

        #endregion

        #region Methods

        protected override CommandResult DoExecuteWithResult()
        {
            try
            {
                mPresenter.Display();
                return CommandResult.NewOkCommandResult();
            }
            finally
            {
                // The reference is cleared whether Display returns or throws, so a second
                // execution would hit a null presenter at Display.
                mPresenter = null;
            }
        }

        #endregion

    }
}
