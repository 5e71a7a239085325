using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using RENDALOR.Database.Core;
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

        /// <summary>
        /// The days a report covers: RangeBegin to RangeEnd when a range is given, else the day
        /// OnDate, else the week ending Weekending.
        /// </summary>
        public static void GetPeriod(ReportParameters parameters, out DateTime begin, out DateTime end)
        {
            if (parameters.IsDefined(DefaultParameters.RangeBegin))
            {
                begin = parameters.GetValue<DateTime>(DefaultParameters.RangeBegin).Date;
                end = parameters.GetValue<DateTime>(DefaultParameters.RangeEnd, begin).Date;
            }
            else if (parameters.IsDefined(DefaultParameters.OnDate))
                begin = end = parameters.GetValue<DateTime>(DefaultParameters.OnDate).Date;
            else
            {
                end = parameters.GetValue<DateTime>(DefaultParameters.Weekending).Date;
                begin = end.AddDays(-6);
            }
        }

        /// <summary>
        /// A filter's comma separated id list, or DBNull (all) when it is not set.
        /// </summary>
        public static object GetFilter(ReportParameters parameters, string name)
        {
            return parameters.IsDefined(name) ? (object)parameters.GetObject(name).ToString() : DBNull.Value;
        }

        /// <summary>
        /// Runs a report's SQL with its parameters, given as name and value pairs (null is sent as
        /// SQL NULL), and returns its rows.
        /// </summary>
        public static DataTable Fill(string sql, params object[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = DefaultTimeout;
                for (int i = 0; i < parameters.Length; i += 2)
                    command.Parameters.AddWithValue((string)parameters[i], parameters[i + 1] ?? DBNull.Value);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// The site's shifts from begin to end (RPT_RosterShifts), or those of the roster templates
        /// chosen, with the employee, department, area, employee type and roster template filters that
        /// are set; approverFilter names the parameter whose users approved the shifts, if any.
        /// </summary>
        public static DataTable RosterShifts(ReportParameters parameters, DateTime begin, DateTime end, string approverFilter = null)
        {
            return Fill("exec RPT_RosterShifts @EmployeeFilter,@DepartmentFilter,@AreaFilter,@EmployeeTypeFilter,@RosterTemplateFilter,@ApproverFilter,@SiteId,@Begin,@End",
                "@EmployeeFilter", GetFilter(parameters, DefaultParameters.EmployeeFilter),
                "@DepartmentFilter", GetFilter(parameters, DefaultParameters.DepartmentFilter),
                "@AreaFilter", GetFilter(parameters, DefaultParameters.AreaFilter),
                "@EmployeeTypeFilter", GetFilter(parameters, DefaultParameters.EmployeeTypeFilter),
                "@RosterTemplateFilter", GetFilter(parameters, DefaultParameters.RosterTemplateFilter),
                "@ApproverFilter", approverFilter == null ? DBNull.Value : GetFilter(parameters, approverFilter),
                "@SiteId", parameters.GetValue<Guid>(DefaultParameters.SiteId), "@Begin", begin, "@End", end);
        }
    }
}
