namespace Workforce.LorlaTor.Core.Extensions
{
    /// <summary>
    /// Snapping a minute count to a time interval (e.g. 15 minutes) on the roster time line.
    /// </summary>
    public static class TimeIntervalExtensions
    {
        /// <summary>
        /// The start of the interval that holds the value, so a click on the time line selects
        /// the span it falls in.
        /// </summary>
        public static int NextTimeInterval(this int value, int interval)
        {
            return value.NextTimeIntervalDown(interval);
        }

        /// <summary>
        /// The smallest multiple of <paramref name="interval"/> not below the value.
        /// </summary>
        public static int NextTimeIntervalUp(this int value, int interval)
        {
            return (value + interval - 1).NextTimeIntervalDown(interval);
        }

        /// <summary>
        /// The largest multiple of <paramref name="interval"/> not above the value.
        /// </summary>
        public static int NextTimeIntervalDown(this int value, int interval)
        {
            return value - value % interval;
        }
    }
}
