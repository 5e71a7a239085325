using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Picks areas of a site (its departments and their active areas) to filter by.
    /// </summary>
    public class AreaTreeSelectPresenter : IDisposable
    {
        private readonly IAreaTreeSelectView m_view;
        private readonly IAreaManager m_areaManager;

        public AreaTreeSelectPresenter(IAreaTreeSelectView view, IAreaManager areaManager)
        {
            m_view = view;
            m_areaManager = areaManager;
        }

        public bool IsEditEnabled { get; set; }

        /// <summary>
        /// The site is fixed by the caller; the selection cannot move to another site.
        /// </summary>
        public bool IsSiteChangeEnabled { get; set; }

        /// <summary>
        /// The areas ticked; the given selection again when cancelled.
        /// </summary>
        public IEnumerable<Area> Display(Guid siteId, List<Area> selected)
        {
            m_view.IsEditEnabled = IsEditEnabled;
            IEnumerable<Area> result = m_view.Display(m_areaManager.RetrieveDepartments(siteId).Concat(m_areaManager.RetrieveActiveAreaList(siteId)), selected);
            return result == null ? selected : result.ToList();
        }

        public void Dispose()
        {
        }
    }
}
