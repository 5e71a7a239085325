namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    using System.Collections;
    using Workforce.LorlaTor.Core;

    /// <summary>
    /// Sorts grid rows ascending by ScheduledHours, as ActualHoursComparer does by ActualHours.
    /// </summary>
    public class ScheduledHoursComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            EmployeeAvailabilityRecord first, second;
            if (!RowRecords.Read(x, y, out first, out second)) return 0;
            return first.ScheduledHours.CompareTo(second.ScheduledHours);
        }
    }
}
