/*
 * Command that, when run, asks the presenter to show day types in its leave-setting list mode and
 * then reports success.
 */
using System;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.LeaveSettingEditor
{
    public class LeaveSettingsEditorCommand : Command
    {
        private LeaveSettingPresenter m_presenter;

        public LeaveSettingsEditorCommand(LeaveSettingPresenter presenter)
            : base()
        {
            // A null presenter is rejected at construction, so execution can call it without a
            // check.
            if (presenter == null)
                throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        protected override CommandResult DoExecuteWithResult()
        {
            m_presenter.DisplayDayTypes(DayTypeListType.LeaveSetting);
            return CommandResult.NewOkCommandResult();
        }
    }
}
