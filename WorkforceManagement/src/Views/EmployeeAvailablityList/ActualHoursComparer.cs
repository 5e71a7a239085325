/*
 * Orders grid rows by the ActualHours of the EmployeeAvailabilityRecord held in each row's
 * UserData, smallest first, for any sort that takes a non-generic IComparer.
 */
namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    using System.Collections;
    using C1.Win.C1FlexGrid;
    using Workforce.LorlaTor.Core;
    
    public class ActualHoursComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            // Nulls, values of different types, and anything that is not a Row all compare as
            // equal (0).
            if ((x == null) || (y == null))
                return 0;
            else if (x.GetType() != y.GetType())
                return 0;
            else if (x.GetType() != typeof(Row))
                return 0;
            else
            {
                Row xRow = (Row)x;
                Row yRow = (Row)y;

                EmployeeAvailabilityRecord first = xRow.UserData as EmployeeAvailabilityRecord;
                EmployeeAvailabilityRecord second = yRow.UserData as EmployeeAvailabilityRecord;

                decimal xVal = first.ActualHours;
                decimal yVal = second.ActualHours;

                // Sorts in ascending order: comparing a 7.5-hour row with an 8-hour row returns
                // -1, so the 7.5-hour row comes first.
                if (xVal > yVal)
                    return 1;
                else if (xVal < yVal)
                    return -1;
                else
                    return 0;
            }
        }
    }
}
