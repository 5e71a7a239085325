using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The times of each day of the week at which an employee is not available (table
    /// EmployeeAvailability, a row per day and span). A new one is available at all times.
    /// </summary>
    public class EmployeeAvailability
    {
        private readonly Dictionary<DayOfWeek, List<RosterTimeSpan>> unavailable = new Dictionary<DayOfWeek, List<RosterTimeSpan>>();

        /// <summary>
        /// The day's unavailable spans, in the order they were set.
        /// </summary>
        public IEnumerable<RosterTimeSpan> UnavailableTimes(DayOfWeek dayOfWeek)
        {
            List<RosterTimeSpan> times;
            return unavailable.TryGetValue(dayOfWeek, out times) ? times : new List<RosterTimeSpan>();
        }

        public void SetIsUnavailableForTime(DayOfWeek dayOfWeek, RosterTimeSpan span)
        {
            if (!span.IsValid) return;
            SetIsAvailableForTime(dayOfWeek, span);
            unavailable[dayOfWeek].Add(new RosterTimeSpan(span.Start, span.End));
        }

        /// <summary>
        /// Takes the span out of the day's unavailable spans, splitting those it falls inside.
        /// </summary>
        public void SetIsAvailableForTime(DayOfWeek dayOfWeek, RosterTimeSpan span)
        {
            List<RosterTimeSpan> kept = new List<RosterTimeSpan>();
            foreach (RosterTimeSpan time in UnavailableTimes(dayOfWeek))
            {
                if (!span.IsValid || span.End <= time.Start || span.Start >= time.End)
                {
                    kept.Add(time);
                    continue;
                }
                if (time.Start < span.Start) kept.Add(new RosterTimeSpan(time.Start, span.Start));
                if (span.End < time.End) kept.Add(new RosterTimeSpan(span.End, time.End));
            }
            unavailable[dayOfWeek] = kept;
        }
    }
}
