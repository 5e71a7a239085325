using Workforce.LorlaTor.Core;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// An employee picked in the availability list.
    /// </summary>
    public delegate void SelectionChangedEvent(object sender, EmployeeAvailabilityRecord record);
}
