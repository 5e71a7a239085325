using System;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using ReportModel;

namespace Workforce.Reports.Core
{
    /// <summary>
    /// Helpers that write values as SQL literal text, plus the shared report footer.
    /// </summary>
    public static class ReportFunctions
    {
        public static readonly int DefaultTimeout = 0;

        /// <summary>
        /// Format a generic footer for reports to show when the report was created.
        /// </summary>
        /// <returns></returns>
        public static string StandardFooter()
        {
            // Version throws unless ProductVersion has two to four numeric parts; its ToString
            // prints only the parts present.
            String stdFooter = String.Format("As at {0} {1}; Version {2}"
               , DateTime.Now.ToLongDateString(), DateTime.Now.ToShortTimeString()
               , new Version(Application.ProductVersion).ToString());

            return stdFooter;
        }

        public static string GetSortFieldValue(SortBy sortBy)
        {
            // Takes the first field with IsSelected set, so at least one must be selected.
            return sortBy.SortFields.Find(o => o.IsSelected).SortColumn;
        }

        public static string GetSqlDate(DateTime date)
        {
            // DateTime.MinValue means no date and becomes an unquoted SQL null.
            if (date == DateTime.MinValue)
                return "null";

            return string.Format("'{0:yyyy/MM/dd}'", date);
        }

        public static string GetSqlGuid(Guid guid)
        {
            return guid.ToString().Quote();
        }

        public static string GetSqlBool(bool value)
        {
            return value == true ? "1" : "0";
        }

        public static string ToParamString(this DateTime date)
        {
            if (date == DateTime.MinValue)
            {
                return "null";
            }
            else
            {
                return string.Format("'{0:yyyy/MM/dd}'", date);
            }
        }

        public static string ToParamString(this string value)
        {
            // Embedded quotes are doubled, so O'Neil becomes 'O''Neil'.
            return string.Format("'{0}'", value == null ? value : value.Replace("'", "''"));
        }
    }
}
