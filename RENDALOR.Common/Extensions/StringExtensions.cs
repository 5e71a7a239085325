using System;

namespace RENDALOR.Common.Extensions
{
    /// <summary>
    /// String helpers used by the messaging transports.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns the string without any occurrence of the given characters.
        /// </summary>
        public static string RemoveChars(this string value, params char[] chars)
        {
            if (value == null)
            {
                return null;
            }
            return string.Concat(value.Split(chars));
        }

        /// <summary>
        /// Returns at most the first <paramref name="length"/> characters of the string.
        /// </summary>
        public static string Left(this string value, int length)
        {
            if (value == null || value.Length <= length)
            {
                return value;
            }
            return value.Substring(0, length);
        }
    }
}
