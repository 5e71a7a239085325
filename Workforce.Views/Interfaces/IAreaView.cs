/*
 * Screen contract that AreaPresenter fills and reads back, with every grace-period value held as a
 * whole number.
 */
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// An area's description and grace periods (clock on/off, total break, start/end/break rounding).
    /// </summary>
    public interface IAreaView
    {
        /// <summary>
        /// AreaPresenter.Display sets this before it shows the screen, so the view can call back
        /// into it.
        /// </summary>
        AreaPresenter Presenter { get; set; }
        bool Display();
        bool IsEditEnabled { get; set; }
        /// <summary>
        /// AreaPresenter writes the grace-period values below only when this is true; otherwise
        /// they keep whatever they held before.
        /// </summary>
        bool IsGracePeriodEnabled { get; set; }
        bool IsModal { get; set; }
        int GracePeriodBreakLengthIncrement { get; set; }
        int GracePeriodClockOffMinutes { get; set; }
        int GracePeriodClockOnMinutes { get; set; }
        int GracePeriodEndIncrement { get; set; }
        int GracePeriodStartIncrement { get; set; }
        int GracePeriodTotalBreakMinutes { get; set; }
        string AreaDescription { get; set; }
        string Title { get; set; }
    }
}
