/*
 * Reads a group's weekly pay status: the status row of one week ending, or the latest week ending
 * whose status code is numerically at or above Finalised. Both queries filter by group id.
 */
using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Where each group's pay weeks stand (table WeeklyStatus).
    /// </summary>
    public class WeeklyStatusDbManager : BaseDBManager, IWeeklyStatusManager
    {
        public WeeklyStatusDbManager()
        {
        }

        public WeeklyStatusDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public WeeklyStatus Retrieve(DateTime weekending, Guid groupId)
        {
            // The week ending is cut to its date, so a time of day does not stop it matching
            // WeekendingDate. When no row exists the result is null, which IsFinalised in
            // RosterCalculator reads as not finalised.
            return DbQuery.Read(this, "SELECT * FROM WeeklyStatus WHERE WeekendingDate=@Weekending AND GroupId=@GroupId", r => new WeeklyStatus
            {
                Weekending = r.Get<DateTime>("WeekendingDate"),
                GroupId = r.Get<Guid>("GroupId"),
                WeeklyStatusCode = r.Get<WeeklyStatusCode>("WeeklyStatusCode")
            }, "@Weekending", weekending.Date, "@GroupId", groupId).FirstOrDefault();
        }

        public DateTime RetrieveLastFinalised(Guid groupId)
        {
            // Because the comparison is >=, any status code ranked at or above Finalised counts,
            // not only Finalised itself.
            return DbQuery.Read(this, "SELECT MAX(WeekendingDate) AS Last FROM WeeklyStatus WHERE GroupId=@GroupId AND WeeklyStatusCode>=@Finalised",
                r => r.Get<DateTime>("Last"), "@GroupId", groupId, "@Finalised", (int)WeeklyStatusCode.Finalised).FirstOrDefault();
        }
    }
}
