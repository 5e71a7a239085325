using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// Find Roster: the rosters of a site's week ending and status, that RosterListPresenter
    /// fills; the chosen one is Selected.
    /// </summary>
    public interface IRosterListView
    {
        DateTime Weekending { get; set; }
        RosterStatus Status { get; set; }
        Roster Selected { get; }
        void AttachPresenter(RosterListPresenter presenter);
        void DetachPresenter();
        void ShowRosters(IEnumerable<Roster> rosters);

        /// <summary>Shows the list; true when a roster is chosen.</summary>
        bool Display();
    }
}
