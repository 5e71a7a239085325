using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The roster editor's T&amp;A grid: the roster's shifts with their scheduled and actual times,
    /// that TimeAttendanceGridPresenter fills.
    /// </summary>
    public interface ITimeAttendanceGridView
    {
        void AttachPresenter(TimeAttendanceGridPresenter presenter);
        void DetachPresenter();
        void Display();
    }
}
