using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The day types (table DayType).
    /// </summary>
    public interface IDayTypeManager
    {
        Collection<DayType> RetrieveList(DayTypeListType listType);

        /// <summary>
        /// As RetrieveList, the active day types only.
        /// </summary>
        Collection<DayType> RetrieveActiveList(DayTypeListType listType);

        /// <summary>
        /// The day type, or null when there is none.
        /// </summary>
        DayType Retrieve(int id);
    }
}
