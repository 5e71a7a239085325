/*
 * A command that, when executed, asks the presenter to display weekly financials for a fixed area
 * and the date controller's current date, then returns an OK result.
 */
using System;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;
using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Views.WeeklyFinancials
{
    public class WeeklyFinancialCommand : Command
    {
        private WeeklyFinancialPresenter m_presenter;
        private DateController m_controller;
        private Area m_area;

        /// <summary>
        /// Each argument must be non-null; they are checked in the order presenter, controller,
        /// area, and the first null one throws ArgumentNullException.
        /// </summary>
        public WeeklyFinancialCommand(WeeklyFinancialPresenter presenter, Area area, DateController controller)
        {
            //Arguments Check
            if (presenter == null)
                throw new ArgumentNullException("presenter");
            m_presenter = presenter;

            if (controller == null)
                throw new ArgumentNullException("controller");
            m_controller = controller;

            if (area == null)
                throw new ArgumentNullException("area");
            m_area = area;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            // Current is read when the command runs, not when it is built, so each run uses the
            // date current at that moment.
            m_presenter.Display(m_area, m_controller.Current);
            return CommandResult.NewOkCommandResult();
        }
    }
}
