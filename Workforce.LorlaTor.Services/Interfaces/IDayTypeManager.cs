using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The kinds of day and leave (table DayType).
    /// </summary>
    public interface IDayTypeManager
    {
        /// <summary>
        /// The day type, or null when there is none.
        /// </summary>
        DayType Retrieve(int id);
    }
}
