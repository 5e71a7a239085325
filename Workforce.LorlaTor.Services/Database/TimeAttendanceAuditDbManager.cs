/*
 * Lists recorded time changes over a range of days, optionally for one employee, with each row's
 * employee name and area description.
 */
using System;
using System.Collections.ObjectModel;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The recorded changes to shifts' clock times (table AuditTAAdjustments) with their employees
    /// and areas.
    /// </summary>
    public class TimeAttendanceAuditDbManager : BaseDBManager, ITimeAttendanceAuditManager
    {
        public Collection<TimeAttendanceAuditLog> RetrieveList(DateTime from, DateTime to, Guid employeeId)
        {
            // Left joins keep adjustments whose employee or area row is missing. Only the clock
            // times are read into Initial and Adjusted; the break columns are not mapped.
            return new Collection<TimeAttendanceAuditLog>(DbQuery.Read(this,
                "SELECT t.*, e.FirstName, e.LastName, a.Description FROM AuditTAAdjustments t LEFT JOIN Employee e ON e.ID=t.EmployeeId LEFT JOIN Area a ON a.ID=t.AreaId " +
                "WHERE t.AuditDateTime>=@From AND t.AuditDateTime<@To AND (@EmployeeId IS NULL OR t.EmployeeId=@EmployeeId) ORDER BY t.AuditDateTime",
                r => new TimeAttendanceAuditLog
                {
                    Id = r.Get<Guid>("Id"),
                    AuditDateTime = r.Get<DateTime>("AuditDateTime"),
                    SourceId = r.Get<int>("SourceId"),
                    AdjustmentType = r.Get<int>("AdjustmentType"),
                    Employee = new Employee { Id = r.Get<Guid>("EmployeeId"), FirstName = r.Get<string>("FirstName"), LastName = r.Get<string>("LastName") },
                    Area = new Area { Id = r.Get<Guid>("AreaId"), Description = r.Get<string>("Description") },
                    Initial = new RosterTimeSpan(r.Get<DateTime>("InitialStartTime"), r.Get<DateTime>("InitialEndTime")),
                    Adjusted = new RosterTimeSpan(r.Get<DateTime>("AdjStartTime"), r.Get<DateTime>("AdjEndTime"))
                }, "@From", from.Date, "@To", to.Date.AddDays(1), "@EmployeeId", DBUtilities.NullIfDefault(employeeId)));
        }
    }
}
