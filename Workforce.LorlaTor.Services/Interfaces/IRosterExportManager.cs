using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The rosters sent to employees (table RosterExport).
    /// </summary>
    public interface IRosterExportManager
    {
        /// <summary>
        /// Saves the export, adding it when it is new.
        /// </summary>
        void Set(RosterExport export);
    }
}
