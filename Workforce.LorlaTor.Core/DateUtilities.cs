using System;
using System.Collections.Generic;
using System.Linq;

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
        /// The first day of the roster cycle that holds the week ending (six days before its
        /// first week ending).
        /// </summary>
        public static DateTime RosterCycleStartDate(DateTime weekending, DateTime cycleStartDate, RosterCycle cycle)
        {
            int weeks = cycle == RosterCycle.Fortnightly ? 2 : cycle == RosterCycle.Monthly ? 4 : 1;
            return RosterCycleEndDate(weekending, cycleStartDate, cycle).AddDays(1 - 7 * weeks).Date;
        }

        /// <summary>
        /// The whole intervals from start to end: days between the two dates (times left out).
        /// </summary>
        public static long DateDiff(DateTime start, DateInterval interval, DateTime end)
        {
            return (long)(end.Date - start.Date).TotalDays;
        }

        /// <summary>Whether the date lies from first to last, both included.</summary>
        public static bool Between(this DateTime date, DateTime first, DateTime last)
        {
            return date >= first && date <= last;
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

    /// <summary>The unit of DateUtilities.DateDiff.</summary>
    public enum DateInterval
    {
        Day
    }

    /// <summary>Searches of the entities' collections.</summary>
    public static class CollectionUtilities
    {
        /// <summary>The first item that matches, or null (none, or no collection).</summary>
        public static T Find<T>(IEnumerable<T> items, Func<T, bool> match) where T : class
        {
            return items == null ? null : items.FirstOrDefault(match);
        }
    }
}
