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
        /// The time of day as a number HHmm (06:30 is 630), the form shift and leave times are
        /// kept in.
        /// </summary>
        public static int DecodeTime(DateTime time)
        {
            return time.Hour * 100 + time.Minute;
        }

        /// <summary>
        /// The date at the time of day given as HHmm.
        /// </summary>
        public static DateTime EncodeTime(DateTime date, int time)
        {
            return date.Date.AddHours(time / 100).AddMinutes(time % 100);
        }

        /// <summary>
        /// Minutes as hours and minutes, "7:05"; negative minutes get a leading minus.
        /// </summary>
        public static string MinutesToDuration(int minutes)
        {
            return (minutes < 0 ? "-" : string.Empty) + Math.Abs(minutes) / 60 + ":" + (Math.Abs(minutes) % 60).ToString("00");
        }

        /// <summary>
        /// The last day of the roster cycle (one, two or four weeks, counted from the cycle's
        /// first week ending) that holds the week ending.
        /// </summary>
        public static DateTime RosterCycleEndDate(DateTime weekending, DateTime cycleStartDate, RosterCycle cycle)
        {
            int weeks = cycle == RosterCycle.Fortnightly ? 2 : cycle == RosterCycle.Monthly ? 4 : 1;
            int weekIndex = (int)Math.Floor((weekending.Date - cycleStartDate.Date).TotalDays / 7);
            int intoCycle = ((weekIndex % weeks) + weeks) % weeks;
            return weekending.AddDays(7 * (weeks - 1 - intoCycle));
        }

        /// <summary>
        /// The week (1 to weekCount) of the standard-week cycle that starts on cycleStartDate in
        /// which the date falls.
        /// </summary>
        public static int StandardWeekNumber(DateTime date, DateTime cycleStartDate, int weekCount, DayOfWeek startDayOfWeek)
        {
            int weeks = (Weekending(date, startDayOfWeek) - Weekending(cycleStartDate, startDayOfWeek)).Days / 7;
            return weekCount <= 0 ? 1 : ((weeks % weekCount) + weekCount) % weekCount + 1;
        }
    }
}
