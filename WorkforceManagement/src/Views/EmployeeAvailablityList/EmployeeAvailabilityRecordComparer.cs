namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    using System.Collections;
    using C1.Win.C1FlexGrid;
    using Workforce.LorlaTor.Core;

    /// <summary>
    /// The list's default order: by suitability (most suitable first), then by employee name. A
    /// null, a non-Row or a pair of mixed types counts as equal, as in ActualHoursComparer.
    /// </summary>
    public class EmployeeAvailabilityRecordComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            EmployeeAvailabilityRecord first, second;
            if (!RowRecords.Read(x, y, out first, out second)) return 0;
            int bySuitability = first.Suitability.CompareTo(second.Suitability);
            if (bySuitability != 0) return bySuitability;
            return string.Compare(first.Employee.ToString(), second.Employee.ToString(), System.StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>
    /// The records that two grid rows carry in UserData; false when they are not two rows of records.
    /// </summary>
    internal static class RowRecords
    {
        public static bool Read(object x, object y, out EmployeeAvailabilityRecord first, out EmployeeAvailabilityRecord second)
        {
            first = second = null;
            if (x == null || y == null || x.GetType() != y.GetType() || x.GetType() != typeof(Row)) return false;
            first = ((Row)x).UserData as EmployeeAvailabilityRecord;
            second = ((Row)y).UserData as EmployeeAvailabilityRecord;
            return first != null && second != null;
        }
    }
}
