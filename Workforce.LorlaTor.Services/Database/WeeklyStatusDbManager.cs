using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The payroll state of the groups' weeks (table WeeklyStatus, by week-ending date and group).
    /// </summary>
    public class WeeklyStatusDbManager : BaseDBManager, IWeeklyStatusManager
    {
        public WeeklyStatusDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public WeeklyStatus Retrieve(DateTime weekending, Guid groupId)
        {
            return SqlRunner.Read(this, "SELECT WeekendingDate, GroupId, WeeklyStatusCode FROM WeeklyStatus WHERE WeekendingDate=@WeekendingDate AND GroupId=@GroupId", reader => new WeeklyStatus
            {
                WeekendingDate = reader.GetDateTime(0),
                GroupId = reader.GetGuid(1),
                WeeklyStatusCode = (WeeklyStatusCode)reader.GetInt32(2)
            }, "@WeekendingDate", weekending.Date, "@GroupId", groupId).FirstOrDefault();
        }
    }
}
