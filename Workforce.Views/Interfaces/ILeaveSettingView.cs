using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The list of leave day types that LeaveSettingPresenter shows for editing.
    /// </summary>
    public interface ILeaveSettingView
    {
        bool IsCreateEnabled { get; set; }
        bool IsEditEnabled { get; set; }
        bool IsDeleteEnabled { get; set; }
        void AttachPresenter(LeaveSettingPresenter presenter);
        void DetachPresenter();
        void Display(IEnumerable<DayType> dayTypes);
    }
}
