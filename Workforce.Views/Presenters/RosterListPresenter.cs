using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Find Roster: lists the rosters of the site's areas for a week ending and status (the view
    /// changes both) and returns the one chosen.
    /// </summary>
    public class RosterListPresenter : IDisposable
    {
        private readonly IRosterListView m_view;
        private readonly IRosterManager m_rosterManager;
        private readonly IConfiguration m_configuration;
        private Guid m_siteId;

        public RosterListPresenter(IRosterListView view, IRosterManager rosterManager, IConfiguration configuration)
        {
            m_view = view;
            m_rosterManager = rosterManager;
            m_configuration = configuration;
        }

        /// <summary>
        /// Shows the site's rosters of the week ending and status; the chosen roster's id, or
        /// Guid.Empty when none is chosen.
        /// </summary>
        public Guid Search(Guid production_unit, DateTime weekending, RosterStatus status)
        {
            m_siteId = production_unit;
            m_view.AttachPresenter(this);
            try
            {
                m_view.Weekending = weekending;
                m_view.Status = status;
                Refresh();
                return m_view.Display() && m_view.Selected != null ? m_view.Selected.Id : Guid.Empty;
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>Lists the rosters of the view's week ending and status again.</summary>
        public void Refresh()
        {
            m_view.ShowRosters(Find(m_view.Weekending, m_view.Status));
        }

        public IEnumerable<Roster> Find(DateTime weekending, RosterStatus status)
        {
            Guid groupId = m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
            return m_rosterManager.RetrieveList(groupId, status).Where(o => o.Area.SiteId == m_siteId && o.Weekending.Date == weekending.Date)
                .OrderBy(o => o.Area.Description).ThenBy(o => o.Description).ToList();
        }

        public void Dispose()
        {
        }
    }
}
