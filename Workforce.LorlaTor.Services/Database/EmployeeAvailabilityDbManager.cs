/*
 * Stores and loads an employee's weekly unavailable times and finds the employees who can be
 * rostered. Saving replaces all of an employee's rows with one row per unavailable span for each
 * day of the week. Loading rebuilds an EmployeeAvailability from those rows. The candidate query
 * picks the active employees of a group whose areas match a given area, together with their first
 * classification. A separate query lists the employees who are on leave on a date.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Extensions;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees' unavailable times (table EmployeeAvailability: DayOfWeekCodeID a DayOfWeek,
    /// StartTime and EndTime as HHmm, an end not after the start on the next day).
    /// </summary>
    public class EmployeeAvailabilityDbManager : BaseDBManager, IEmployeeAvailabilityManager
    {
        /// <summary>On the program's connection (BaseDBManager.GlobalConnectionString).</summary>
        public EmployeeAvailabilityDbManager()
        {
        }

        public EmployeeAvailabilityDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void Create(Guid employeeId, EmployeeAvailability employeeAvailability)
        {
            // Deleting the old rows first makes the stored rows match the given availability
            // exactly; an availability with no unavailable times leaves the employee with no rows.
            DbQuery.Execute(this, "DELETE FROM EmployeeAvailability WHERE EmployeeId=@EmployeeId", "@EmployeeId", employeeId);
            // Enum.GetValues gives Sunday through Saturday, and each day is stored by its enum
            // number, so Sunday is 0 and Monday is 1.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                foreach (RosterTimeSpan span in employeeAvailability.UnavailableTimes(day))
                {
                    // Each span becomes its own row, so a day with two unavailable spans gives two
                    // rows.
                    DbQuery.Execute(this, "INSERT INTO EmployeeAvailability (EmployeeId, DayOfWeekCodeID, StartTime, EndTime) VALUES (@EmployeeId, @DayOfWeekCodeID, @StartTime, @EndTime)",
                        "@EmployeeId", employeeId, "@DayOfWeekCodeID", (byte)day, "@StartTime", span.Start.ToInteger(), "@EndTime", span.End.ToInteger());
                }
            }
        }

        public EmployeeAvailability Retrieve(Guid employeeId)
        {
            // Starts empty, so an employee with no rows comes back with no unavailable time at
            // all.
            EmployeeAvailability availability = new EmployeeAvailability();
            // The rows come ordered by day and then by start time, so each day's spans are added
            // in time order; every span is built on the same fixed date, and the day comes only
            // from DayOfWeekCodeID.
            foreach (Tuple<DayOfWeek, int, int> row in DbQuery.Read(this, "SELECT DayOfWeekCodeID, StartTime, EndTime FROM EmployeeAvailability WHERE EmployeeId=@EmployeeId ORDER BY DayOfWeekCodeID, StartTime",
                r => Tuple.Create(r.Get<DayOfWeek>("DayOfWeekCodeID"), r.Get<int>("StartTime"), r.Get<int>("EndTime")), "@EmployeeId", employeeId))
                availability.SetIsUnavailableForTime(row.Item1, new RosterTimeSpan(row.Item2, row.Item3, DateTime.MinValue.AddDays(1)));
            return availability;
        }

        public List<Employee> RetrieveCandidates(Guid groupId, Guid areaId)
        {
            // Matches the given area itself, any area whose SuperAreaId is that area, and any area
            // whose SiteId is that area. Passing a site therefore matches every area of the site.
            const string areas = "(SELECT ID FROM Area WHERE ID=@AreaId OR SuperAreaId=@AreaId OR SiteId=@AreaId)";
            // An employee qualifies through either its default area or an EmployeeAreas row. The
            // LEFT JOINs keep employees that have no IsFirst employee type row.
            return DbQuery.Read(this,
                "SELECT e.ID, e.FirstName, e.LastName, e.PreferredHours, e.WorkTypeId, e.IsAlwaysAvailable, t.ID AS EmployeeTypeID, t.Description AS TypeDescription, " +
                "w.Description AS WageRateDescription, d.ID AS WageRateDetailID, d.Description AS ClassDescription, d.Rate " +
                "FROM Employee e LEFT JOIN EmployeeEmployeeType et ON et.EmployeeId=e.ID AND et.IsFirst=1 LEFT JOIN EmployeeType t ON t.ID=et.EmployeeTypeID " +
                "LEFT JOIN WageRate w ON w.ID=t.WageRateID LEFT JOIN WageRateDetail d ON d.ID=et.WageRateDetailID " +
                "WHERE e.GroupId=@GroupId AND e.EmployStatusCodeID=@Active AND (e.DefaultAreaId IN " + areas + " OR e.ID IN (SELECT EmployeeId FROM EmployeeAreas WHERE AreaId IN " + areas + ")) " +
                "ORDER BY e.LastName, e.FirstName",
                r =>
                {
                    Employee employee = new Employee
                    {
                        Id = r.Get<Guid>("ID"),
                        GroupId = groupId,
                        FirstName = r.Get<string>("FirstName"),
                        LastName = r.Get<string>("LastName"),
                        PreferredHours = r.Get<double>("PreferredHours"),
                        WorkType = new WorkType { Id = r.Get<int>("WorkTypeId") },
                        IsAlwaysAvailable = r.Get<bool>("IsAlwaysAvailable")
                    };
                    // The classification comes from the employee's IsFirst EmployeeEmployeeType
                    // row and points back to the employee it was built for.
                    employee.DefaultClassification = new EmployeeTypeClassification
                    {
                        Employee = employee,
                        IsFirst = true,
                        EmployeeType = new EmployeeType { Id = r.Get<Guid>("EmployeeTypeID"), Description = r.Get<string>("TypeDescription"), WageRate = new WageRate { Description = r.Get<string>("WageRateDescription") } },
                        WageClassification = new WageClassification { Id = r.Get<Guid>("WageRateDetailID"), Description = r.Get<string>("ClassDescription"), Rate = r.Get<decimal>("Rate") }
                    };
                    return employee;
                }, "@GroupId", groupId, "@Active", (int)EmploymentStatus.Active, "@AreaId", areaId);
        }

        public List<Guid> RetrieveEmployeesOnLeave(Guid groupId, DateTime date)
        {
            // Counts a calendar entry on the date whose day type has IsAvailable 0. The entry must
            // not be cancelled, where a NULL IsCancelled counts as not cancelled. Its status must
            // also not be pending or denied, where a NULL status counts. Only the date part of the
            // argument is used, so 14:30 on a day is compared as midnight of that day.
            return DbQuery.Read(this, "SELECT c.EmployeeId FROM CalendarEmployee c JOIN DayType d ON d.ID=c.DayTypeID JOIN Employee e ON e.ID=c.EmployeeId " +
                "WHERE e.GroupId=@GroupId AND c.CalendarDate=@Date AND d.IsAvailable=0 AND (c.IsCancelled IS NULL OR c.IsCancelled=0) AND (c.Status IS NULL OR c.Status NOT IN (@Pending, @Denied))",
                r => r.Get<Guid>("EmployeeId"), "@GroupId", groupId, "@Date", date.Date,
                "@Pending", (int)EmployeeLeaveRequestApprovalStatus.Pending, "@Denied", (int)EmployeeLeaveRequestApprovalStatus.Denied);
        }
    }
}
