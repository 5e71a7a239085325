using System;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Groups, sites and areas (table Area).
    /// </summary>
    public interface IAreaManager
    {
        /// <summary>
        /// The area with its trading day, or null when there is none.
        /// </summary>
        Area Retrieve(Guid id);
    }
}
