/*
 * Checks and saves rows of an employee import for a group. Validate looks up each record's
 * descriptions and numbers and writes all the problems it finds into the record's ErrorMessage, or
 * clears it to null when none are found. Save then inserts only the records whose ErrorMessage is
 * empty, running the same lookups again to get the IDs. A record that fails in SQL gets the
 * exception's message and is not counted. Validate should therefore run before Save, since records
 * are not checked again.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Imports.Employees;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Saves imported employees (table Employee): the salutation and state are Code rows and the
    /// default area an Area of the group and the calendar a Calendar ("Default", the one WorkforceUpgradeDLL's
    /// upgrade gives every employee, when none is named), found by description; the employee is
    /// active, with the termination date the record gives, the payroll code as PayrollReportingId,
    /// the payroll cycle as PayrollCycleId and, for each wage rate, an EmployeeEmployeeType row of
    /// the employee type and its wage rate's WageRateDetail of that rate (the first IsFirst).
    /// </summary>
    public class EmployeeImportDbManager : BaseDBManager, IEmployeeImportManager
    {
        /// <summary>
        /// Used both in the lookup and in the error message when a record names no calendar.
        /// </summary>
        private const string DefaultCalendar = "Default";

        public EmployeeImportDbManager()
        {
        }

        public EmployeeImportDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void Validate(Guid groupId, IEnumerable<EmployeeImportRecord> records)
        {
            // Each record is checked independently, and all of its problems are collected rather
            // than stopping at the first one.
            foreach (EmployeeImportRecord record in records)
            {
                List<string> errors = new List<string>();
                // An existing message, for example one set while the file was read, is kept as the
                // first error.
                if (!string.IsNullOrEmpty(record.ErrorMessage)) errors.Add(record.ErrorMessage);
                // A null or unmatched salutation is an error, and a null one shows as empty quotes
                // in the message.
                if (record.Salutation == null || Code(record.Salutation) == null) errors.Add("Salutation '" + record.Salutation + "' is not a code");
                if (record.StateDescription == null || Code(record.StateDescription) == null) errors.Add("State '" + record.StateDescription + "' is not a code");
                if (record.DefaultAreaDescription != null && Area(groupId, record.DefaultAreaDescription) == null) errors.Add("Area '" + record.DefaultAreaDescription + "' is not an area of the group");
                // A record without a calendar is checked against the Default calendar, so this
                // fails only when that calendar is missing too.
                if (Calendar(record.CalendarDescription) == null) errors.Add("Calendar '" + (record.CalendarDescription ?? DefaultCalendar) + "' is not found");
                if (record.EmployeeTypeDescription != null && EmployeeType(record.EmployeeTypeDescription) == null) errors.Add("Employee type '" + record.EmployeeTypeDescription + "' is not found");
                // Each rate must equal the Rate of a WageRateDetail under the employee type's wage
                // rate.
                foreach (decimal rate in record.WageRates.Where(rate => Classification(record.EmployeeTypeDescription, rate) == null)) errors.Add("Wage rate '" + rate + "' is not a rate of the employee type");
                if (record.PayrollCycleDescription != null && Cycle(record.PayrollCycleDescription) == null) errors.Add("Payroll cycle '" + record.PayrollCycleDescription + "' is not Weekly, Fortnightly or Monthly");
                if (record.EmployeeCode != null && Number(record.EmployeeCode) == null) errors.Add("Payroll code '" + record.EmployeeCode + "' is not a number");
                // Errors are joined with "; ", for example "Salutation 'Dr' is not a code; Payroll
                // code 'A12' is not a number"; with no errors the message becomes null.
                record.ErrorMessage = errors.Count == 0 ? null : string.Join("; ", errors);
            }
        }

        public int Save(Guid groupId, IEnumerable<EmployeeImportRecord> records)
        {
            int saved = 0;
            // ToList fixes the set of records before the loop, which then writes ErrorMessage on
            // the records that fail.
            foreach (EmployeeImportRecord r in records.Where(r => string.IsNullOrEmpty(r.ErrorMessage)).ToList())
            {
                try
                {
                    // Each saved employee gets a new GUID here; the import never supplies one.
                    Guid id = Guid.NewGuid();
                    // Sex is true only for M or Male in any case, and anything else, null
                    // included, gives false. A null Address1 becomes empty. PayrollCycleId is 0
                    // when no cycle is given, and DefaultAreaId is null when no area is given.
                    DbQuery.Execute(this,
                        "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, DOB, Address1, Address2, State, PhoneHome, PhoneMobile, ContactName, ContactPhone, " +
                        "EmployStatusCodeID, SalaryWeeklyAmount, StartDate, PreferredHours, LimitByArea, Comments, Sex, Suburb, PCode, DefaultAreaId, Email, TFN, MemberNumber, TerminationDate, CalendarId, PayrollReportingId, PayrollCycleId) " +
                        "VALUES (@Id, @GroupId, @Salutation, @FirstName, @LastName, @DOB, @Address1, @Address2, @State, @PhoneHome, @PhoneMobile, @ContactName, @ContactPhone, " +
                        "@Status, @Salary, @StartDate, @PreferredHours, @LimitByArea, @Comments, @Sex, @Suburb, @PCode, @DefaultAreaId, @Email, @TFN, @MemberNumber, @TerminationDate, @CalendarId, @PayrollReportingId, @PayrollCycleId)",
                        "@Id", id, "@GroupId", groupId, "@Salutation", Code(r.Salutation), "@FirstName", r.FirstName, "@LastName", r.LastName,
                        "@DOB", Date(r.DateOfBirth), "@Address1", r.Address1 ?? string.Empty, "@Address2", r.Address2, "@State", Code(r.StateDescription),
                        "@PhoneHome", r.PhoneHome, "@PhoneMobile", r.PhoneMobile, "@ContactName", r.ContactName, "@ContactPhone", r.ContactPhone,
                        "@Status", (int)EmploymentStatus.Active, "@Salary", r.SalaryWeeklyAmount, "@StartDate", Date(r.StartDate), "@PreferredHours", r.PreferredHours,
                        "@LimitByArea", r.LimitByArea, "@Comments", r.Comments, "@Sex", string.Equals(r.Gender, "M", StringComparison.OrdinalIgnoreCase) || string.Equals(r.Gender, "Male", StringComparison.OrdinalIgnoreCase),
                        "@Suburb", r.Suburb, "@PCode", r.PostCode, "@DefaultAreaId", r.DefaultAreaDescription == null ? null : Area(groupId, r.DefaultAreaDescription),
                        "@Email", r.Email, "@TFN", r.TaxFileNumber, "@MemberNumber", r.MemberNumber, "@TerminationDate", Date(r.TerminationDate), "@CalendarId", Calendar(r.CalendarDescription),
                        "@PayrollReportingId", Number(r.EmployeeCode), "@PayrollCycleId", Cycle(r.PayrollCycleDescription) ?? 0);
                    // Repeated rates give one row each. IsFirst goes to the record's first rate,
                    // so rates 25.50, 30, 25.50 give two rows with 25.50 first.
                    foreach (decimal rate in r.WageRates.Distinct())
                        DbQuery.Execute(this, "INSERT INTO EmployeeEmployeeType (EmployeeId, EmployeeTypeID, WageRateDetailID, IsFirst) VALUES (@EmployeeId, @EmployeeTypeId, @WageRateDetailId, @IsFirst)",
                            "@EmployeeId", id, "@EmployeeTypeId", EmployeeType(r.EmployeeTypeDescription), "@WageRateDetailId", Classification(r.EmployeeTypeDescription, rate), "@IsFirst", rate == r.WageRates.First());
                    saved++;
                }
                catch (SqlException e)
                {
                    // The exception message replaces ErrorMessage for this record, and the loop
                    // goes on with the next one.
                    r.ErrorMessage = e.Message;
                }
            }
            return saved;
        }

        private static object Date(DateTime value)
        {
            // DateTime.MinValue stands for no date and is written as null.
            return value == DateTime.MinValue ? null : (object)value;
        }

        private object Code(string description)
        {
            // Looks up the description in the whole Code table and takes the first match; no match
            // gives null.
            return DbQuery.Read(this, "SELECT ID FROM Code WHERE Description=@Description", r => (object)r.Get<Guid>("ID"), "@Description", description).FirstOrDefault();
        }

        private static object Number(string text)
        {
            int number;
            // Text that is not a whole number, such as "12a", empty or null, gives null.
            return int.TryParse(text, out number) ? (object)number : null;
        }

        private static object Cycle(string description)
        {
            PayrollCycle cycle;
            // Parsing ignores case, and IsDefined rejects numeric text such as "9" that parses
            // into a value the enum does not define.
            return Enum.TryParse(description, true, out cycle) && Enum.IsDefined(typeof(PayrollCycle), cycle) ? (object)(int)cycle : null;
        }

        private object EmployeeType(string description)
        {
            return DbQuery.Read(this, "SELECT ID FROM EmployeeType WHERE Description=@Description", r => (object)r.Get<Guid>("ID"), "@Description", description).FirstOrDefault();
        }

        /// <summary>The WageRateDetail of the employee type's wage rate with the rate.</summary>
        private object Classification(string employeeType, decimal rate)
        {
            // Joins on the employee type's WageRateID and takes the first detail whose Rate equals
            // the given rate.
            return DbQuery.Read(this, "SELECT d.ID FROM WageRateDetail d INNER JOIN EmployeeType t ON t.WageRateID=d.WageRateID WHERE t.Description=@Description AND d.Rate=@Rate",
                r => (object)r.Get<Guid>("ID"), "@Description", employeeType, "@Rate", rate).FirstOrDefault();
        }

        private object Calendar(string description)
        {
            // A null description looks up the Default calendar.
            return DbQuery.Read(this, "SELECT ID FROM Calendar WHERE Description=@Description", r => (object)r.Get<Guid>("ID"), "@Description", description ?? DefaultCalendar).FirstOrDefault();
        }

        private object Area(Guid groupId, string description)
        {
            // The area must belong to the given group, so an area of the same name in another
            // group does not match.
            return DbQuery.Read(this, "SELECT ID FROM Area WHERE GroupId=@GroupId AND Description=@Description", r => (object)r.Get<Guid>("ID"), "@GroupId", groupId, "@Description", description).FirstOrDefault();
        }
    }
}
