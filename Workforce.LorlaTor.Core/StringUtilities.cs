using RENDALOR.Common.Extensions;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// String helpers for building SQL text and captions.
    /// </summary>
    public static class StringUtilities
    {
        /// <summary>
        /// The value as a T-SQL string literal: in single quotes, with each quote inside doubled.
        /// </summary>
        public static string Quote(this string value)
        {
            return "'" + value.Replace("'", "''") + "'";
        }

        public static string Left(string value, int length)
        {
            return value.Left(length);
        }

        /// <summary>
        /// The period of the roster cycle as a word: Week, Fortnight or Month.
        /// </summary>
        public static string GetStringValue(RosterCycle cycle)
        {
            return cycle == RosterCycle.Fortnightly ? "Fortnight" : cycle == RosterCycle.Monthly ? "Month" : "Week";
        }
    }
}
