using System;

namespace Workforce.LorlaTor.Core.Extensions
{
    /// <summary>
    /// Hours held as a decimal (7.5) shown as hours and minutes (7:30).
    /// </summary>
    public static class DecimalExtensions
    {
        public static string TimeFromDecimal(this decimal hours)
        {
            int minutes = (int)Math.Round(hours * 60);
            return string.Format("{0}:{1:00}", minutes / 60, Math.Abs(minutes % 60));
        }
    }
}
