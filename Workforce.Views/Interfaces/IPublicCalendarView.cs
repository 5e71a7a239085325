using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The group's public calendar days, that PublicCalendarPresenter fills.
    /// </summary>
    public interface IPublicCalendarView
    {
        bool IsCreateEnabled { get; set; }
        bool IsDeleteEnabled { get; set; }
        void AttachPresenter(PublicCalendarPresenter presenter);
        void DetachPresenter();
        void Display();
    }
}
