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
    /// default area an Area of the group and the calendar a Calendar ("Default", the one 020's
    /// upgrade gives every employee, when none is named), found by description; the employee is
    /// active, with the termination date the record gives.
    /// </summary>
    public class EmployeeImportDbManager : BaseDBManager, IEmployeeImportManager
    {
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
            foreach (EmployeeImportRecord record in records)
            {
                List<string> errors = new List<string>();
                if (!string.IsNullOrEmpty(record.ErrorMessage)) errors.Add(record.ErrorMessage);
                if (record.Salutation == null || Code(record.Salutation) == null) errors.Add("Salutation '" + record.Salutation + "' is not a code");
                if (record.StateDescription == null || Code(record.StateDescription) == null) errors.Add("State '" + record.StateDescription + "' is not a code");
                if (record.DefaultAreaDescription != null && Area(groupId, record.DefaultAreaDescription) == null) errors.Add("Area '" + record.DefaultAreaDescription + "' is not an area of the group");
                if (Calendar(record.CalendarDescription) == null) errors.Add("Calendar '" + (record.CalendarDescription ?? DefaultCalendar) + "' is not found");
                record.ErrorMessage = errors.Count == 0 ? null : string.Join("; ", errors);
            }
        }

        public int Save(Guid groupId, IEnumerable<EmployeeImportRecord> records)
        {
            int saved = 0;
            foreach (EmployeeImportRecord r in records.Where(r => string.IsNullOrEmpty(r.ErrorMessage)).ToList())
            {
                try
                {
                    DbQuery.Execute(this,
                        "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, DOB, Address1, Address2, State, PhoneHome, PhoneMobile, ContactName, ContactPhone, " +
                        "EmployStatusCodeID, SalaryWeeklyAmount, StartDate, PreferredHours, LimitByArea, Comments, Sex, Suburb, PCode, DefaultAreaId, Email, TFN, MemberNumber, TerminationDate, CalendarId) " +
                        "VALUES (@Id, @GroupId, @Salutation, @FirstName, @LastName, @DOB, @Address1, @Address2, @State, @PhoneHome, @PhoneMobile, @ContactName, @ContactPhone, " +
                        "@Status, @Salary, @StartDate, @PreferredHours, @LimitByArea, @Comments, @Sex, @Suburb, @PCode, @DefaultAreaId, @Email, @TFN, @MemberNumber, @TerminationDate, @CalendarId)",
                        "@Id", Guid.NewGuid(), "@GroupId", groupId, "@Salutation", Code(r.Salutation), "@FirstName", r.FirstName, "@LastName", r.LastName,
                        "@DOB", Date(r.DateOfBirth), "@Address1", r.Address1 ?? string.Empty, "@Address2", r.Address2, "@State", Code(r.StateDescription),
                        "@PhoneHome", r.PhoneHome, "@PhoneMobile", r.PhoneMobile, "@ContactName", r.ContactName, "@ContactPhone", r.ContactPhone,
                        "@Status", (int)EmploymentStatus.Active, "@Salary", r.SalaryWeeklyAmount, "@StartDate", Date(r.StartDate), "@PreferredHours", r.PreferredHours,
                        "@LimitByArea", r.LimitByArea, "@Comments", r.Comments, "@Sex", string.Equals(r.Gender, "M", StringComparison.OrdinalIgnoreCase) || string.Equals(r.Gender, "Male", StringComparison.OrdinalIgnoreCase),
                        "@Suburb", r.Suburb, "@PCode", r.PostCode, "@DefaultAreaId", r.DefaultAreaDescription == null ? null : Area(groupId, r.DefaultAreaDescription),
                        "@Email", r.Email, "@TFN", r.TaxFileNumber, "@MemberNumber", r.MemberNumber, "@TerminationDate", Date(r.TerminationDate), "@CalendarId", Calendar(r.CalendarDescription));
                    saved++;
                }
                catch (SqlException e)
                {
                    r.ErrorMessage = e.Message;
                }
            }
            return saved;
        }

        private static object Date(DateTime value)
        {
            return value == DateTime.MinValue ? null : (object)value;
        }

        private object Code(string description)
        {
            return DbQuery.Read(this, "SELECT ID FROM Code WHERE Description=@Description", r => (object)r.Get<Guid>("ID"), "@Description", description).FirstOrDefault();
        }

        private object Calendar(string description)
        {
            return DbQuery.Read(this, "SELECT ID FROM Calendar WHERE Description=@Description", r => (object)r.Get<Guid>("ID"), "@Description", description ?? DefaultCalendar).FirstOrDefault();
        }

        private object Area(Guid groupId, string description)
        {
            return DbQuery.Read(this, "SELECT ID FROM Area WHERE GroupId=@GroupId AND Description=@Description", r => (object)r.Get<Guid>("ID"), "@GroupId", groupId, "@Description", description).FirstOrDefault();
        }
    }
}
