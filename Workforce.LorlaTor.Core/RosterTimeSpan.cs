using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A span of time of a shift: the clock times or a break.
    /// </summary>
    public class RosterTimeSpan
    {
        public RosterTimeSpan()
        {
        }

        public RosterTimeSpan(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// The times (HHmm) on the given date; an end not after the start falls on the next day
        /// (equal times make a whole day).
        /// </summary>
        public RosterTimeSpan(int start, int end, DateTime date)
        {
            Start = date.Date.AddHours(start / 100).AddMinutes(start % 100);
            End = date.Date.AddHours(end / 100).AddMinutes(end % 100);
            if (End <= Start) End = End.AddDays(1);
        }

        public string Description { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public bool IsPaid { get; set; }

        public TimeSpan Duration
        {
            get { return End - Start; }
        }

        /// <summary>
        /// A span is set when it ends after it starts.
        /// </summary>
        public bool IsValid
        {
            get { return End > Start; }
        }

        /// <summary>
        /// Whether this span lies wholly within the other.
        /// </summary>
        public bool Between(RosterTimeSpan other)
        {
            return Start >= other.Start && End <= other.End;
        }
    }
}
