using System;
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
        public EmployeeAvailabilityDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void Create(Guid employeeId, EmployeeAvailability employeeAvailability)
        {
            DbQuery.Execute(this, "DELETE FROM EmployeeAvailability WHERE EmployeeId=@EmployeeId", "@EmployeeId", employeeId);
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
                foreach (RosterTimeSpan span in employeeAvailability.UnavailableTimes(day))
                {
                    DbQuery.Execute(this, "INSERT INTO EmployeeAvailability (EmployeeId, DayOfWeekCodeID, StartTime, EndTime) VALUES (@EmployeeId, @DayOfWeekCodeID, @StartTime, @EndTime)",
                        "@EmployeeId", employeeId, "@DayOfWeekCodeID", (byte)day, "@StartTime", span.Start.ToInteger(), "@EndTime", span.End.ToInteger());
                }
            }
        }
    }
}
