using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// Lets the user tick areas of a site.
    /// </summary>
    public interface IAreaTreeSelectView
    {
        bool IsEditEnabled { get; set; }

        /// <summary>
        /// The areas ticked, or null when cancelled.
        /// </summary>
        IEnumerable<Area> Display(IEnumerable<Area> areas, IEnumerable<Area> selected);
    }
}
