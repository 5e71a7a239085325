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

        /// <summary>
        /// The time of day as HHmm; see DateUtilities.DecodeTime.
        /// </summary>
        public static int ToInteger(this DateTime date)
        {
            return DateUtilities.DecodeTime(date);
        }
    }
}
