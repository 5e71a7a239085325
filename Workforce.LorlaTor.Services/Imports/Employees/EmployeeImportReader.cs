/*
 * Turns an employee import source into EmployeeImportRecord objects in two stages. First, a reader
 * for the chosen type (CSV file, XML file or SQL on another database) produces a DataTable. Then
 * Records maps each row onto a record by column name. Column names are matched case-insensitively
 * after spaces and underscores are removed. Parse problems never throw; they collect in each
 * record's ErrorMessage, so every row can still be previewed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Workforce.LorlaTor.Services.Imports.Employees
{
    /// <summary>
    /// Reads employees from a CSV file (a header line, then one employee a line), an XML file (one
    /// element an employee, one child element a column) or another database (the SQL's result).
    /// Columns are named as the preview grid's headings, spaces left out (Aliases); dates are
    /// dd/MM/yyyy or ISO, wage rates are separated by ';'.
    /// </summary>
    public static class EmployeeImportReader
    {
        /// <summary>
        /// Records looks up these same names as literals, so a change here must also be made there.
        /// </summary>
        public static readonly string[] Aliases =
        {
            "PayrollCode", "Salutation", "GivenName", "LastName", "Gender", "DateofBirth", "SalaryWeeklyAmount", "WorkingHours",
            "StartDate", "TerminationDate", "PreferredHours", "PayrollReporting", "EmploymentStatus", "EmployeeType", "WageRates",
            "LimitbyArea", "SiteCode", "DefaultArea", "AddressLine1", "AddressLine2", "Suburb", "Postcode", "State", "PhoneHome",
            "PhoneMobile", "Email", "ContactName", "ContactPhone", "PayrollCycle", "TaxFileNumber", "SuperannuationFund",
            "MemberNumber", "Calendar", "Comments"
        };

        public static List<EmployeeImportRecord> Read(GenericImportTypeCode code, string source, string sql)
        {
            // For CSV and XML, source is a file name; for Database it is a connection string, and
            // sql is the query.
            switch (code)
            {
                case GenericImportTypeCode.CSV: return Records(ReadCsv(source));
                case GenericImportTypeCode.XML: return Records(ReadXml(source));
                case GenericImportTypeCode.Database: return Records(ReadDatabase(source, sql));
                default: throw new ArgumentException("No import type chosen.");
            }
        }

        public static DataTable ReadCsv(string filename)
        {
            DataTable table = new DataTable();
            // Blank lines are dropped before the header is picked, so the first non-blank line is
            // always the header. An all-blank file gives a table with no columns, which Records
            // turns into an empty list.
            string[] lines = File.ReadAllLines(filename).Where(l => l.Trim().Length > 0).ToArray();
            if (lines.Length == 0) return table;
            foreach (string name in SplitCsv(lines[0]))
                table.Columns.Add(name);
            foreach (string line in lines.Skip(1))
            {
                List<string> values = SplitCsv(line);
                DataRow row = table.NewRow();
                // Values beyond the header's columns are dropped. Missing trailing values stay
                // DBNull, which Records reads as empty.
                for (int i = 0; i < table.Columns.Count && i < values.Count; i++)
                    row[i] = values[i];
                table.Rows.Add(row);
            }
            return table;
        }

        public static DataTable ReadXml(string filename)
        {
            DataSet set = new DataSet();
            set.ReadXml(filename);
            // DataSet.ReadXml infers tables from the element structure. Only the first table is
            // used, and a file that yields none gives an empty table.
            return set.Tables.Count == 0 ? new DataTable() : set.Tables[0];
        }

        public static DataTable ReadDatabase(string connectionString, string sql)
        {
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, connection))
                adapter.Fill(table);
            return table;
        }

        /// <summary>One record a row; a value that does not read as its column's type sets the record's ErrorMessage.</summary>
        public static List<EmployeeImportRecord> Records(DataTable table)
        {
            List<EmployeeImportRecord> records = new List<EmployeeImportRecord>();
            Dictionary<string, DataColumn> columns = new Dictionary<string, DataColumn>(StringComparer.OrdinalIgnoreCase);
            foreach (DataColumn column in table.Columns)
                columns[column.ColumnName.Replace(" ", string.Empty).Replace("_", string.Empty)] = column;
            foreach (DataRow row in table.Rows)
            {
                List<string> errors = new List<string>();
                // Returns the trimmed text of a column, or null when the column is absent, DBNull
                // or blank, so a missing column and an empty cell read the same.
                Func<string, string> text = alias =>
                {
                    DataColumn column;
                    if (!columns.TryGetValue(alias, out column) || row[column] == DBNull.Value) return null;
                    string value = Convert.ToString(row[column], CultureInfo.InvariantCulture).Trim();
                    return value.Length == 0 ? null : value;
                };
                Func<string, DateTime> date = alias =>
                {
                    DataColumn column;
                    // A database source can return real DateTime values, which are used as they
                    // are without parsing.
                    if (columns.TryGetValue(alias, out column) && row[column] is DateTime) return (DateTime)row[column];
                    string value = text(alias);
                    DateTime result;
                    if (value == null) return DateTime.MinValue;
                    // Only these exact formats are accepted, with the day first: '3/4/2020' reads
                    // as 3 April 2020. An empty value gives DateTime.MinValue and no error.
                    if (DateTime.TryParseExact(value, new[] { "dd/MM/yyyy", "d/M/yyyy", "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm:ss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                        return result;
                    errors.Add(alias + " '" + value + "' is not a date");
                    return DateTime.MinValue;
                };
                Func<string, decimal> number = alias =>
                {
                    string value = text(alias);
                    decimal result;
                    if (value == null) return 0;
                    // A leading dollar sign is stripped and thousands separators are allowed, so
                    // '$1,250.50' gives 1250.50. A blank value gives 0 and no error.
                    if (decimal.TryParse(value.TrimStart('$'), NumberStyles.Number, CultureInfo.InvariantCulture, out result)) return result;
                    errors.Add(alias + " '" + value + "' is not a number");
                    return 0;
                };
                // WageRates splits on ';' and skips empty parts, so '25.50; $30' gives 25.50 and
                // 30. A bad rate adds an error and still contributes 0. LimitByArea is true only
                // for 1, true, yes or y in any case; a missing column gives false.
                EmployeeImportRecord record = new EmployeeImportRecord
                {
                    EmployeeCode = text("PayrollCode"),
                    Salutation = text("Salutation"),
                    FirstName = text("GivenName"),
                    LastName = text("LastName"),
                    Gender = text("Gender"),
                    DateOfBirth = date("DateofBirth"),
                    SalaryWeeklyAmount = number("SalaryWeeklyAmount"),
                    WorkingHoursDescription = text("WorkingHours"),
                    StartDate = date("StartDate"),
                    TerminationDate = date("TerminationDate"),
                    PreferredHours = (double)number("PreferredHours"),
                    PayrollReportingDescription = text("PayrollReporting"),
                    EmployeeTypeDescription = text("EmployeeType"),
                    WageRates = (text("WageRates") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                        .Select(r => { decimal rate; if (!decimal.TryParse(r.Trim().TrimStart('$'), NumberStyles.Number, CultureInfo.InvariantCulture, out rate)) errors.Add("Wage rate '" + r + "' is not a number"); return rate; }).ToList(),
                    LimitByArea = new[] { "1", "true", "yes", "y" }.Contains((text("LimitbyArea") ?? string.Empty).ToLowerInvariant()),
                    SiteCode = text("SiteCode"),
                    DefaultAreaDescription = text("DefaultArea"),
                    Address1 = text("AddressLine1"),
                    Address2 = text("AddressLine2"),
                    Suburb = text("Suburb"),
                    PostCode = text("Postcode"),
                    StateDescription = text("State"),
                    PhoneHome = text("PhoneHome"),
                    PhoneMobile = text("PhoneMobile"),
                    Email = text("Email"),
                    ContactName = text("ContactName"),
                    ContactPhone = text("ContactPhone"),
                    PayrollCycleDescription = text("PayrollCycle"),
                    TaxFileNumber = text("TaxFileNumber"),
                    SuperFundDescription = text("SuperannuationFund"),
                    MemberNumber = text("MemberNumber"),
                    CalendarDescription = text("Calendar"),
                    Comments = text("Comments")
                };
                // Given name and last name are the only required fields. Every other missing value
                // stays null, zero or MinValue.
                if (record.FirstName == null) errors.Add("The given name is missing");
                if (record.LastName == null) errors.Add("The last name is missing");
                // All of a row's problems are joined with '; '. Null means the row has none.
                record.ErrorMessage = errors.Count == 0 ? null : string.Join("; ", errors);
                records.Add(record);
            }
            return records;
        }

        /// <summary>
        /// Splits a line on commas that fall outside double quotes and removes the quotes. A
        /// doubled quote inside quotes becomes a single quote, so a,"b,""c""" gives a and b,"c". A
        /// quoted field cannot span lines, because ReadCsv has already split the file into lines.
        /// </summary>
        private static List<string> SplitCsv(string line)
        {
            List<string> values = new List<string>();
            StringBuilder value = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (quoted)
                {
                    if (c == '"' && i + 1 < line.Length && line[i + 1] == '"') { value.Append('"'); i++; }
                    else if (c == '"') quoted = false;
                    else value.Append(c);
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { values.Add(value.ToString()); value.Length = 0; }
                else value.Append(c);
            }
            // The last field is added after the loop, so a trailing comma yields a final empty
            // value.
            values.Add(value.ToString());
            return values;
        }
    }
}
