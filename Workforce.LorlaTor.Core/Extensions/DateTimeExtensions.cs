using System;

namespace Workforce.LorlaTor.Core.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// The week ending of the week that holds the date; see DateUtilities.Weekending.
        /// </summary>
        public static DateTime Weekending(this DateTime date, DayOfWeek startDayOfWeek)
        {
            return DateUtilities.Weekending(date, startDayOfWeek);
        }
    }
}
