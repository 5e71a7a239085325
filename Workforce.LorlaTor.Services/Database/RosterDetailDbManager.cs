using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The shifts (table RosterDetail) with their employees and their rosters' areas.
    /// </summary>
    public class RosterDetailDbManager : BaseDBManager, IRosterDetailManager
    {
        public IEnumerable<RosterDetail> RetrieveRosterDetail(IEnumerable<Guid> areaIds, DateTime from, DateTime to)
        {
            List<object> parameters = new List<object> { "@From", from.Date, "@To", to.Date };
            List<string> names = new List<string>();
            foreach (Guid areaId in areaIds.Distinct())
            {
                names.Add("@Area" + names.Count);
                parameters.Add(names[names.Count - 1]);
                parameters.Add(areaId);
            }
            if (names.Count == 0) return new List<RosterDetail>();
            return Read("r.AreaId IN (" + string.Join(", ", names) + ")", parameters.ToArray());
        }

        public IEnumerable<RosterDetail> RetrieveRosterDetail(Guid siteId, DateTime from, DateTime to)
        {
            return Read("a.SiteId=@SiteId", "@SiteId", siteId, "@From", from.Date, "@To", to.Date);
        }

        private List<RosterDetail> Read(string where, params object[] parameters)
        {
            return DbQuery.Read(this,
                "SELECT d.*, r.AreaId, a.SiteId, a.GroupId, e.FirstName, e.LastName FROM RosterDetail d JOIN Roster r ON r.Id=d.RosterId JOIN Area a ON a.ID=r.AreaId " +
                "LEFT JOIN Employee e ON e.ID=d.EmployeeId WHERE " + where + " AND d.RosterDetailDate>=@From AND d.RosterDetailDate<=@To ORDER BY d.RosterDetailDate",
                r => new RosterDetail
                {
                    Id = r.Get<Guid>("Id"),
                    RosterId = r.Get<Guid>("RosterId"),
                    RosterDetailDate = r.Get<DateTime>("RosterDetailDate"),
                    Area = new Area { Id = r.Get<Guid>("AreaId"), SiteId = r.Get<Guid>("SiteId"), GroupId = r.Get<Guid>("GroupId") },
                    Employee = new Employee { Id = r.Get<Guid>("EmployeeId"), FirstName = r.Get<string>("FirstName"), LastName = r.Get<string>("LastName") },
                    ScheduledEmployeeTypeId = r.Get<Guid>("SchedEmployeeTypeId"),
                    ScheduledClassificationCodeId = r.Get<Guid>("SchedClassificationCodeId"),
                    ActualEmployeeTypeId = r.Get<Guid>("ActualEmployeeTypeId"),
                    ActualClassificationCodeId = r.Get<Guid>("ActualClassificationCodeId"),
                    Scheduled = Times(r, "Sched"),
                    Actual = Times(r, "Actual"),
                    UseActual = r.Get<bool>("UseActual"),
                    Worked = r.Get<bool>("Worked"),
                    IsApproved = r.Get<bool>("IsApproved"),
                    ApproveDateTime = r.Get<DateTime>("ApproveDateTime"),
                    BaseHourlyRate = r.Get<decimal>("BaseHourlyRate"),
                    AppliedWageRate = r.Get<decimal>("AppliedWageRate"),
                    Status = r.Get<int>("Status"),
                    SourceExternal = r.Get<int>("SourceExternal"),
                    UntilRequired = r.Get<bool>("UntilRequired"),
                    AuctionId = r.Get<int>("AuctionId")
                }, parameters);
        }

        /// <summary>
        /// The clock times and two breaks of the columns that start with the prefix.
        /// </summary>
        private static RosterDateTime Times(SqlDataReader r, string prefix)
        {
            return new RosterDateTime
            {
                Clock = new RosterTimeSpan(r.Get<DateTime>(prefix + "StartTime"), r.Get<DateTime>(prefix + "EndTime")),
                Break1 = new RosterTimeSpan(r.Get<DateTime>(prefix + "BreakStart1"), r.Get<DateTime>(prefix + "BreakEnd1")),
                Break2 = new RosterTimeSpan(r.Get<DateTime>(prefix + "BreakStart2"), r.Get<DateTime>(prefix + "BreakEnd2"))
            };
        }
    }
}
