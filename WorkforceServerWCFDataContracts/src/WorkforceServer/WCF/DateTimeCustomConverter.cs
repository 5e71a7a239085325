using System;
using AutoMapper;

namespace WorkforceServer.WCF
{
    /// <summary>
    /// Custom type converter that takes care of null and empty values within DateTime values
    /// </summary>
    public class DateTimeCustomConverter : ITypeConverter<DateTime, string>
    {
        /// <summary>
        /// Converts DateTime to string, taking into account empty and null values.
        /// </summary>
        public string Convert(DateTime source, string destination, ResolutionContext context)
        {
            // Check for null
            if (source == null)
                return null;

            // Not a DateTime?!?
            if (!(source is DateTime))
                return String.Empty;

            // Unboxing is safe here because the type check above passed. DateTime.MinValue marks
            // an unset date and becomes empty text; any other date, e.g. 5 March 2024 14:07:09,
            // becomes "2024-03-05 14:07:09" in 24-hour time.
            var dateTimeValue = (DateTime)source;

            // Compare to empty date
            return dateTimeValue == DateTime.MinValue
                ? String.Empty
                : dateTimeValue.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
