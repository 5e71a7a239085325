using System;

namespace RENDALOR.Common.Extensions
{
    /// <summary>
    /// Date helpers used by the REST clients.
    /// </summary>
    public static class DateTimeExtensions
    {
        private static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        /// <summary>
        /// Whole seconds since 1970-01-01 UTC; a date that is not UTC is taken as local time.
        /// </summary>
        public static long ToUnixEpoch(this DateTime value)
        {
            return (long)(value.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }
    }
}
