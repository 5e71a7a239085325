using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The pop-up list of time-and-attendance adjustment reasons.
    /// </summary>
    public interface IAdjustmentReasonView
    {
        void AttachPresenter(AdjustmentReasonPresenter presenter);
        void DetachPresenter();
        void AddAdjustmentReason(ICode reason);
        void AddAdjustmentCancel(ICode reason);
        /// <summary>Shows the list at the screen point; true when a reason was chosen.</summary>
        bool Display(int x, int y);
    }
}
