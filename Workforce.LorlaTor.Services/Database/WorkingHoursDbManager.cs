/*
 * Reads and writes working-hours categories in three places: the category list, each employee's
 * standard weeks (one category per weekday per week number) and per-date categories on
 * CalendarEmployee rows. Both writes update first and insert only when nothing matched, so callers
 * need not know whether a row already exists. A standard day with no category is deleted instead.
 * Dates are cut to their date part before they reach SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees' working hours (tables WorkingHours*): the categories, the standard weeks and the
    /// category of the calendar days; the payroll engine is handed it and reads nothing from it yet.
    /// </summary>
    public class WorkingHoursDbManager : BaseDBManager, IWorkingHoursManager
    {
        public WorkingHoursDbManager()
        {
        }

        public WorkingHoursDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<WorkingHoursCategory> RetrieveCategories()
        {
            return DbQuery.Read(this, "SELECT WorkingHoursCategoryId, Description, Colour FROM WorkingHoursCategories ORDER BY Description", r => new WorkingHoursCategory
            {
                Id = r.Get<Guid>("WorkingHoursCategoryId"),
                Description = r.Get<string>("Description"),
                Colour = r.Get<int>("Colour")
            });
        }

        public IEnumerable<EmployeeStandardWeek> RetrieveEmployeeStandardWeek(Guid employeeId, int weekNumber)
        {
            // The join gives each day its full category. A weekday with no row is left out, so a
            // week can return fewer than seven entries, in DayOfWeekId order. EmployeeId and
            // WeekNumber are taken from the arguments, not from the row.
            return DbQuery.Read(this, "SELECT s.DayOfWeekId, c.WorkingHoursCategoryId, c.Description, c.Colour FROM EmployeeStandardWeek s JOIN WorkingHoursCategories c ON c.WorkingHoursCategoryId=s.WorkingHoursCategoryId " +
                "WHERE s.EmployeeId=@EmployeeId AND s.WeekNumber=@WeekNumber ORDER BY s.DayOfWeekId", r => new EmployeeStandardWeek
                {
                    EmployeeId = employeeId,
                    WeekNumber = weekNumber,
                    DayOfWeek = r.Get<DayOfWeek>("DayOfWeekId"),
                    Category = new WorkingHoursCategory { Id = r.Get<Guid>("WorkingHoursCategoryId"), Description = r.Get<string>("Description"), Colour = r.Get<int>("Colour") }
                }, "@EmployeeId", employeeId, "@WeekNumber", weekNumber);
        }

        public void UpdateEmployeeStandardDay(EmployeeStandardWeek day)
        {
            // One parameter array serves all three statements. With no category, @CategoryId is
            // Guid.Empty, and the DELETE never reads it. DayOfWeek is sent as a byte.
            object[] parameters = { "@EmployeeId", day.EmployeeId, "@DayOfWeek", (byte)day.DayOfWeek, "@WeekNumber", day.WeekNumber, "@CategoryId", day.Category == null ? Guid.Empty : day.Category.Id };
            const string Key = " WHERE EmployeeId=@EmployeeId AND DayOfWeekId=@DayOfWeek AND WeekNumber=@WeekNumber";
            // A null category clears the day by removing its row rather than storing an empty
            // category.
            if (day.Category == null)
            {
                DbQuery.Execute(this, "DELETE FROM EmployeeStandardWeek" + Key, parameters);
            }
            else if (DbQuery.Execute(this, "UPDATE EmployeeStandardWeek SET WorkingHoursCategoryId=@CategoryId" + Key, parameters) == 0)
            {
                // Reached only when the UPDATE changed zero rows, meaning the employee has no
                // entry yet for that weekday and week number.
                DbQuery.Execute(this, "INSERT INTO EmployeeStandardWeek (EmployeeId, DayOfWeekId, WeekNumber, WorkingHoursCategoryId) VALUES (@EmployeeId, @DayOfWeek, @WeekNumber, @CategoryId)", parameters);
            }
        }

        public IDictionary<DateTime, Guid> RetrieveCalendarCategories(Guid employeeId, DateTime from, DateTime to)
        {
            // Only dates that have a category are returned, keyed by their date part. ToDictionary
            // throws if two rows share the same employee and date.
            return DbQuery.Read(this, "SELECT CalendarDate, WorkingHoursCategoryId FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND CalendarDate>=@From AND CalendarDate<=@To AND WorkingHoursCategoryId IS NOT NULL",
                r => new KeyValuePair<DateTime, Guid>(r.Get<DateTime>("CalendarDate").Date, r.Get<Guid>("WorkingHoursCategoryId")),
                "@EmployeeId", employeeId, "@From", from.Date, "@To", to.Date).ToDictionary(o => o.Key, o => o.Value);
        }

        public void UpdateCalendarCategory(Guid employeeId, DateTime date, Guid categoryId, DateTime processedInWeekending)
        {
            // A new @Id is generated on every call, but only the INSERT uses it, along with
            // @ProcessedInWeekending.
            object[] parameters = { "@Id", Guid.NewGuid(), "@EmployeeId", employeeId, "@CalendarDate", date.Date, "@CategoryId", categoryId, "@ProcessedInWeekending", processedInWeekending.Date };
            // An existing calendar day has only its category changed, so its other columns keep
            // their values.
            if (DbQuery.Execute(this, "UPDATE CalendarEmployee SET WorkingHoursCategoryId=@CategoryId WHERE EmployeeId=@EmployeeId AND CalendarDate=@CalendarDate", parameters) == 0)
            {
                // A new calendar row gets zero for Status, IsRequested, IsCancelled, LeaveHours
                // and IsCertificateRequired, so the only thing it records is the category.
                DbQuery.Execute(this, "INSERT INTO CalendarEmployee (Id, CalendarDate, EmployeeId, ProcessedInWeekending, Status, IsRequested, IsCancelled, LeaveHours, IsCertificateRequired, WorkingHoursCategoryId) " +
                    "VALUES (@Id, @CalendarDate, @EmployeeId, @ProcessedInWeekending, 0, 0, 0, 0, 0, @CategoryId)", parameters);
            }
        }
    }
}
