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
        /// The span between two times of day (HHmm) on the date; an end not after the start falls on
        /// the next day.
        /// </summary>
        public RosterTimeSpan(int start, int end, DateTime date)
        {
            Start = DateUtilities.EncodeTime(date, start);
            End = DateUtilities.EncodeTime(date, end);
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
        /// True when the two spans share some time (touching ends do not count).
        /// </summary>
        public bool Intersects(RosterTimeSpan other)
        {
            return Start < other.End && other.Start < End;
        }

        /// <summary>
        /// True when the two spans share a moment, ends included (so a day span of no length
        /// overlaps the range that holds it).
        /// </summary>
        public bool Overlaps(RosterTimeSpan other)
        {
            return Start <= other.End && other.Start <= End;
        }

        /// <summary>
        /// Whether this span lies wholly within the other.
        /// </summary>
        public bool Between(RosterTimeSpan other)
        {
            return Start >= other.Start && End <= other.End;
        }

        /// <summary>
        /// A span is set when it ends after it starts.
        /// </summary>
        public bool IsValid
        {
            get { return End > Start; }
        }
    }
}
