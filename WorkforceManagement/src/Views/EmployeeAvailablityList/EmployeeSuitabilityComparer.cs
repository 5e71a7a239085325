namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    using System.Collections;
    using Workforce.LorlaTor.Core;

    /// <summary>
    /// Sorts grid rows by suitability, most suitable (Valid) first.
    /// </summary>
    public class EmployeeSuitabilityComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            EmployeeAvailabilityRecord first, second;
            if (!RowRecords.Read(x, y, out first, out second)) return 0;
            return first.Suitability.CompareTo(second.Suitability);
        }
    }
}
