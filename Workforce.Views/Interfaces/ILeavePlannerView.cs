using System;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The leave planner: six weeks of the site's employees' leave, that LeavePlannerPresenter shows.
    /// </summary>
    public interface ILeavePlannerView
    {
        bool CanEdit { get; set; }
        void Display(Guid siteId);
    }
}
