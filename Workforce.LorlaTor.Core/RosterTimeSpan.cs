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
    }
}
