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

        /// <summary>
        /// The active absence and day-in-lieu day types.
        /// </summary>
        Collection<DayType> RetrieveActiveList();

        /// <summary>
        /// Adds the day type (Id 0: the next free ID is given to it) or writes it.
        /// </summary>
        void Save(DayType dayType);

        void Delete(int id);
    }
}
