using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Date arithmetic on roster weeks. A week starts on the site's StartDayOfWeek and is named by
    /// its last day, the week ending.
    /// </summary>
    public static class DateUtilities
    {
        /// <summary>
        /// The last day of the week that holds <paramref name="date"/> (time of day kept).
        /// </summary>
        public static DateTime Weekending(DateTime date, DayOfWeek startDayOfWeek)
        {
            int daysIntoWeek = ((int)date.DayOfWeek - (int)startDayOfWeek + 7) % 7;
            return date.AddDays(6 - daysIntoWeek);
        }

        /// <summary>
        /// The day that falls on <paramref name="dayOfWeek"/> in the seven days ending on
        /// <paramref name="weekending"/>.
        /// </summary>
        public static DateTime DateInWeekending(DateTime weekending, DayOfWeek dayOfWeek)
        {
            return weekending.AddDays(-(((int)weekending.DayOfWeek - (int)dayOfWeek + 7) % 7));
        }

        /// <summary>
        /// The time of day of <paramref name="time"/> as HHmm (09:30 is 930).
        /// </summary>
        public static int DecodeTime(DateTime time)
        {
            return time.Hour * 100 + time.Minute;
        }
    }
}
