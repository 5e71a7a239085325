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
        public RosterDetailDbManager()
        {
        }

        public RosterDetailDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public RosterDetail RetrieveRosterDetail(Guid id)
        {
            return DbQuery.Read(this, "SELECT d.*, r.AreaId, a.SiteId, a.GroupId FROM RosterDetail d JOIN Roster r ON r.Id=d.RosterId LEFT JOIN Area a ON a.ID=r.AreaId WHERE d.Id=@Id", r => new RosterDetail
            {
                Id = r.Get<Guid>("Id"),
                RosterId = r.Get<Guid>("RosterId"),
                RosterDetailDate = r.Get<DateTime>("RosterDetailDate"),
                Area = new Area { Id = r.Get<Guid>("AreaId"), SiteId = r.Get<Guid>("SiteId"), GroupId = r.Get<Guid>("GroupId") },
                Employee = new Employee { Id = r.Get<Guid>("EmployeeId") },
                ScheduledEmployeeTypeId = r.Get<Guid>("SchedEmployeeTypeId"),
                ScheduledClassificationCodeId = r.Get<Guid>("SchedClassificationCodeId"),
                ScheduledDutyCode = new BaseCode(r.Get<Guid>("SchedDutyCodeId"), null, false),
                ActualEmployeeTypeId = r.Get<Guid>("ActualEmployeeTypeId"),
                ActualClassificationCodeId = r.Get<Guid>("ActualClassificationCodeId"),
                ActualDutyCode = new BaseCode(r.Get<Guid>("ActualDutyCodeId"), null, false),
                AuctionId = r.Get<int>("AuctionId")
            }, "@Id", id).FirstOrDefault();
        }

        /// <summary>
        /// Writes the shift's employee, employee types, classifications and duties.
        /// </summary>
        public void Update(Guid id, RosterDetail rosterDetail)
        {
            DbQuery.Execute(this, "UPDATE RosterDetail SET EmployeeId=@EmployeeId, SchedEmployeeTypeId=@SchedEmployeeTypeId, SchedClassificationCodeId=@SchedClassificationCodeId, SchedDutyCodeId=@SchedDutyCodeId, ActualEmployeeTypeId=@ActualEmployeeTypeId, ActualClassificationCodeId=@ActualClassificationCodeId, ActualDutyCodeId=@ActualDutyCodeId WHERE Id=@Id",
                "@Id", id,
                "@EmployeeId", rosterDetail.Employee == null ? null : DBUtilities.NullIfDefault(rosterDetail.Employee.Id),
                "@SchedEmployeeTypeId", DBUtilities.NullIfDefault(rosterDetail.ScheduledEmployeeTypeId),
                "@SchedClassificationCodeId", DBUtilities.NullIfDefault(rosterDetail.ScheduledClassificationCodeId),
                "@SchedDutyCodeId", rosterDetail.ScheduledDutyCode == null ? null : DBUtilities.NullIfDefault(rosterDetail.ScheduledDutyCode.Id),
                "@ActualEmployeeTypeId", DBUtilities.NullIfDefault(rosterDetail.ActualEmployeeTypeId),
                "@ActualClassificationCodeId", DBUtilities.NullIfDefault(rosterDetail.ActualClassificationCodeId),
                "@ActualDutyCodeId", rosterDetail.ActualDutyCode == null ? null : DBUtilities.NullIfDefault(rosterDetail.ActualDutyCode.Id));
        }

        public void SetAuctionId(Guid rosterDetailId, int auctionId)
        {
            DbQuery.Execute(this, "UPDATE RosterDetail SET AuctionId=@AuctionId WHERE Id=@Id", "@Id", rosterDetailId, "@AuctionId", auctionId);
        }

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
                    ScheduledDutyCode = new BaseCode(r.Get<Guid>("SchedDutyCodeId"), null, false),
                    ActualDutyCode = new BaseCode(r.Get<Guid>("ActualDutyCodeId"), null, false),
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
