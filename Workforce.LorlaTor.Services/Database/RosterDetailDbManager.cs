/*
 * Reads and writes shifts. A shift is tied to its roster, the roster's area, an optional employee,
 * scheduled and actual employee types, classifications and duties, and scheduled and actual clock
 * times with two breaks each. Most lists go through a private Read that adds an inclusive
 * @From/@To date filter, so every caller must pass both parameters. Save is an upsert that builds
 * its twelve time parameters in a loop; those names must match the SQL text. Auctions link a shift
 * to an Auction row by number, and 0 on the shift means it carries none.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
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

        /// <summary>
        /// Returns null when no shift has the id. Only the employee's Id is filled in here, not the
        /// name, and the area and duty codes come from LEFT JOINs.
        /// </summary>
        public RosterDetail RetrieveRosterDetail(Guid id)
        {
            return DbQuery.Read(this, "SELECT d.*, r.AreaId, a.SiteId, a.GroupId, sd.Description AS SchedDuty, ad.Description AS ActualDuty FROM RosterDetail d JOIN Roster r ON r.Id=d.RosterId LEFT JOIN Area a ON a.ID=r.AreaId " +
                "LEFT JOIN Code sd ON sd.ID=d.SchedDutyCodeId LEFT JOIN Code ad ON ad.ID=d.ActualDutyCodeId WHERE d.Id=@Id", r => new RosterDetail
            {
                Id = r.Get<Guid>("Id"),
                RosterId = r.Get<Guid>("RosterId"),
                RosterDetailDate = r.Get<DateTime>("RosterDetailDate"),
                Area = new Area { Id = r.Get<Guid>("AreaId"), SiteId = r.Get<Guid>("SiteId"), GroupId = r.Get<Guid>("GroupId") },
                Employee = new Employee { Id = r.Get<Guid>("EmployeeId") },
                ScheduledEmployeeTypeId = r.Get<Guid>("SchedEmployeeTypeId"),
                ScheduledClassificationCodeId = r.Get<Guid>("SchedClassificationCodeId"),
                ScheduledDutyCode = new BaseCode(r.Get<Guid>("SchedDutyCodeId"), r.Get<string>("SchedDuty"), false),
                ActualEmployeeTypeId = r.Get<Guid>("ActualEmployeeTypeId"),
                ActualClassificationCodeId = r.Get<Guid>("ActualClassificationCodeId"),
                ActualDutyCode = new BaseCode(r.Get<Guid>("ActualDutyCodeId"), r.Get<string>("ActualDuty"), false),
                Scheduled = Times(r, "Sched"),
                Actual = Times(r, "Actual"),
                AuctionId = r.Get<int>("AuctionId")
            }, "@Id", id).FirstOrDefault();
        }

        /// <summary>
        /// Writes the shift's employee, employee types, classifications and duties.
        /// </summary>
        public void Update(Guid id, RosterDetail rosterDetail)
        {
            // Times, approval, rates and auction are left unchanged. A null Employee or duty code
            // is written as null.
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

        /// <summary>
        /// The shift is offered in the auction (a row of table Auction, open) and carries its number.
        /// </summary>
        public void AddAuction(int auctionId, Guid rosterDetailId, Guid employeeTypeId, Guid classificationId)
        {
            // The insert and the call to SetAuctionId run inside one scope, so the Auction row and
            // the shift's AuctionId are committed together or not at all. An empty employee type
            // or classification is stored as null.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                DbQuery.Execute(this, "INSERT INTO Auction (Id, RosterDetailId, EmployeeTypeId, WageClassificationId, IsCompleted) VALUES (@Id, @RosterDetailId, @EmployeeTypeId, @ClassificationId, 0)",
                    "@Id", auctionId, "@RosterDetailId", rosterDetailId, "@EmployeeTypeId", DBUtilities.NullIfDefault(employeeTypeId), "@ClassificationId", DBUtilities.NullIfDefault(classificationId));
                // SetAuctionId runs inside the surrounding scope, so its update is part of the
                // same transaction.
                SetAuctionId(rosterDetailId, auctionId);
                scope.Complete();
            }
        }

        /// <summary>
        /// The auction is completed and its shift no longer carries it.
        /// </summary>
        public void CompleteAuction(int auctionId)
        {
            // The update and the clearing of the shift run together in one scope.
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                DbQuery.Execute(this, "UPDATE Auction SET IsCompleted=1 WHERE Id=@Id", "@Id", auctionId);
                // Every shift carrying this auction number is reset to 0, not just one.
                DbQuery.Execute(this, "UPDATE RosterDetail SET AuctionId=0 WHERE AuctionId=@Id", "@Id", auctionId);
                scope.Complete();
            }
        }

        public IEnumerable<RosterDetail> RetrieveRosterDetailList(Guid rosterId)
        {
            // These wide fixed bounds satisfy the date filter that Read always applies, so in
            // practice the whole roster is returned. A shift dated after 1 June 2079 would still
            // be left out.
            return Read("d.RosterId=@RosterId", "@RosterId", rosterId, "@From", new DateTime(1900, 1, 1), "@To", new DateTime(2079, 6, 1));
        }

        /// <summary>
        /// Works as an upsert keyed on d.Id: the update runs first, and the insert runs only when
        /// no row was changed. The Status and SourceExternal values that Read loads are not
        /// written, so an update keeps the values already stored.
        /// </summary>
        public void Save(RosterDetail d)
        {
            // The list holds alternating parameter names and values. Null Employee, duty code or
            // ApprovingUser objects are written as null, and the date is stored without its time.
            List<object> p = new List<object>
            {
                "@Id", d.Id, "@RosterId", d.RosterId, "@EmployeeId", d.Employee == null ? null : DBUtilities.NullIfDefault(d.Employee.Id), "@Date", d.RosterDetailDate.Date,
                "@SchedEmployeeTypeId", DBUtilities.NullIfDefault(d.ScheduledEmployeeTypeId), "@SchedClassificationCodeId", DBUtilities.NullIfDefault(d.ScheduledClassificationCodeId),
                "@SchedDutyCodeId", d.ScheduledDutyCode == null ? null : DBUtilities.NullIfDefault(d.ScheduledDutyCode.Id),
                "@ActualEmployeeTypeId", DBUtilities.NullIfDefault(d.ActualEmployeeTypeId), "@ActualClassificationCodeId", DBUtilities.NullIfDefault(d.ActualClassificationCodeId),
                "@ActualDutyCodeId", d.ActualDutyCode == null ? null : DBUtilities.NullIfDefault(d.ActualDutyCode.Id),
                "@UseActual", d.UseActual, "@Worked", d.Worked, "@IsApproved", d.IsApproved, "@ApproveDateTime", DBUtilities.NullIfDefault(d.ApproveDateTime),
                "@ApprovingUserId", d.ApprovingUser == null ? null : DBUtilities.NullIfDefault(d.ApprovingUser.Id),
                "@BaseHourlyRate", d.BaseHourlyRate, "@AppliedWageRate", d.AppliedWageRate, "@UntilRequired", d.UntilRequired, "@AuctionId", d.AuctionId
            };
            // Each entry gives both the parameter name and the position in the values array below.
            // For example, "Start" with the prefix "Sched" gives @SchedStart, which the SQL writes
            // to SchedStartTime.
            string[] columns = { "Start", "End", "BreakStart1", "BreakEnd1", "BreakStart2", "BreakEnd2" };
            foreach (string prefix in new[] { "Sched", "Actual" })
            {
                // A missing set of times is replaced by a new RosterDateTime, so the loop reads
                // from it in the same way.
                RosterDateTime t = (prefix == "Sched" ? d.Scheduled : d.Actual) ?? new RosterDateTime();
                DateTime[] values = { t.Clock.Start, t.Clock.End, t.Break1.Start, t.Break1.End, t.Break2.Start, t.Break2.End };
                for (int i = 0; i < columns.Length; i++)
                {
                    // The names built here, @SchedStart through @ActualBreakEnd2, must match the
                    // SET list and the INSERT VALUES. Renaming an entry in columns means editing
                    // both SQL strings.
                    p.Add("@" + prefix + columns[i]);
                    p.Add(DBUtilities.NullIfDefault(values[i]));
                }
            }
            const string set = "RosterId=@RosterId, EmployeeId=@EmployeeId, RosterDetailDate=@Date, SchedEmployeeTypeId=@SchedEmployeeTypeId, SchedClassificationCodeId=@SchedClassificationCodeId, " +
                "SchedDutyCodeId=@SchedDutyCodeId, ActualEmployeeTypeId=@ActualEmployeeTypeId, ActualClassificationCodeId=@ActualClassificationCodeId, ActualDutyCodeId=@ActualDutyCodeId, " +
                "UseActual=@UseActual, Worked=@Worked, IsApproved=@IsApproved, ApproveDateTime=@ApproveDateTime, ApprovingUserId=@ApprovingUserId, BaseHourlyRate=@BaseHourlyRate, " +
                "AppliedWageRate=@AppliedWageRate, UntilRequired=@UntilRequired, AuctionId=@AuctionId, SchedStartTime=@SchedStart, SchedEndTime=@SchedEnd, SchedBreakStart1=@SchedBreakStart1, " +
                "SchedBreakEnd1=@SchedBreakEnd1, SchedBreakStart2=@SchedBreakStart2, SchedBreakEnd2=@SchedBreakEnd2, ActualStartTime=@ActualStart, ActualEndTime=@ActualEnd, " +
                "ActualBreakStart1=@ActualBreakStart1, ActualBreakEnd1=@ActualBreakEnd1, ActualBreakStart2=@ActualBreakStart2, ActualBreakEnd2=@ActualBreakEnd2";
            // If the row is missing, the same parameter array feeds the insert. Its column list
            // must stay in line with the SET string.
            if (DbQuery.Execute(this, "UPDATE RosterDetail SET " + set + " WHERE Id=@Id", p.ToArray()) == 0)
                DbQuery.Execute(this, "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedEmployeeTypeId, SchedClassificationCodeId, SchedDutyCodeId, ActualEmployeeTypeId, " +
                    "ActualClassificationCodeId, ActualDutyCodeId, UseActual, Worked, IsApproved, ApproveDateTime, ApprovingUserId, BaseHourlyRate, AppliedWageRate, UntilRequired, AuctionId, " +
                    "SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, SchedBreakStart2, SchedBreakEnd2, ActualStartTime, ActualEndTime, ActualBreakStart1, ActualBreakEnd1, ActualBreakStart2, ActualBreakEnd2) " +
                    "VALUES (@Id, @RosterId, @EmployeeId, @Date, @SchedEmployeeTypeId, @SchedClassificationCodeId, @SchedDutyCodeId, @ActualEmployeeTypeId, @ActualClassificationCodeId, @ActualDutyCodeId, " +
                    "@UseActual, @Worked, @IsApproved, @ApproveDateTime, @ApprovingUserId, @BaseHourlyRate, @AppliedWageRate, @UntilRequired, @AuctionId, @SchedStart, @SchedEnd, @SchedBreakStart1, " +
                    "@SchedBreakEnd1, @SchedBreakStart2, @SchedBreakEnd2, @ActualStart, @ActualEnd, @ActualBreakStart1, @ActualBreakEnd1, @ActualBreakStart2, @ActualBreakEnd2)", p.ToArray());
        }

        public void Delete(Guid id)
        {
            DbQuery.Execute(this, "DELETE FROM RosterDetail WHERE Id=@Id", "@Id", id);
        }

        public IEnumerable<RosterDetail> RetrieveRosterDetail(IEnumerable<Guid> areaIds, DateTime from, DateTime to)
        {
            // @From and @To come first, because Read filters on them.
            List<object> parameters = new List<object> { "@From", from.Date, "@To", to.Date };
            List<string> names = new List<string>();
            foreach (Guid areaId in areaIds.Distinct())
            {
                // Each distinct area gets a numbered parameter. For example, two areas give
                // "r.AreaId IN (@Area0, @Area1)", with the name added before its value.
                names.Add("@Area" + names.Count);
                parameters.Add(names[names.Count - 1]);
                parameters.Add(areaId);
            }
            // With no areas the method returns an empty list and runs no query, because an empty
            // IN list would not be valid SQL.
            if (names.Count == 0) return new List<RosterDetail>();
            return Read("r.AreaId IN (" + string.Join(", ", names) + ")", parameters.ToArray());
        }

        public IEnumerable<RosterDetail> RetrieveRosterDetail(Guid siteId, DateTime from, DateTime to)
        {
            return Read("a.SiteId=@SiteId", "@SiteId", siteId, "@From", from.Date, "@To", to.Date);
        }

        public EmployeeRosterNoteCollection RetrieveRosterNotes(Guid employeeId, DateTime from, DateTime to)
        {
            // The fragment ends in " AND " so that it joins onto the fixed conditions in Notes.
            return Notes("EmployeeId=@EmployeeId AND ", "@EmployeeId", employeeId, "@From", from.Date, "@To", to.Date);
        }

        public EmployeeRosterNoteCollection RetrieveRosterNotes(DateTime from, DateTime to)
        {
            // An empty fragment returns notes for every employee in the range.
            return Notes(string.Empty, "@From", from.Date, "@To", to.Date);
        }

        private EmployeeRosterNoteCollection Notes(string where, params object[] parameters)
        {
            // Only shifts that have an employee and an actual start are included. Both ends of the
            // date range are inclusive.
            return new EmployeeRosterNoteCollection(DbQuery.Read(this,
                "SELECT Id, RosterId, EmployeeId, RosterDetailDate, ActualStartTime, ActualEndTime FROM RosterDetail WHERE " + where + "EmployeeId IS NOT NULL AND ActualStartTime IS NOT NULL AND RosterDetailDate>=@From AND RosterDetailDate<=@To",
                r => new RosterNoteDetail
                {
                    Id = r.Get<Guid>("Id"),
                    RosterId = r.Get<Guid>("RosterId"),
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    RosterDetailDate = r.Get<DateTime>("RosterDetailDate"),
                    Actual = new RosterTimeSpan(r.Get<DateTime>("ActualStartTime"), r.Get<DateTime>("ActualEndTime"))
                }, parameters));
        }

        public void UpdateActuals(Guid id, RosterDetail rosterDetail)
        {
            // Only the six actual time columns are written. A missing Actual clears all of them.
            RosterDateTime actual = rosterDetail.Actual ?? new RosterDateTime();
            DbQuery.Execute(this, "UPDATE RosterDetail SET ActualStartTime=@StartTime, ActualEndTime=@EndTime, ActualBreakStart1=@BreakStart1, ActualBreakEnd1=@BreakEnd1, ActualBreakStart2=@BreakStart2, ActualBreakEnd2=@BreakEnd2 WHERE Id=@Id",
                "@Id", id, "@StartTime", Time(actual.Clock, true), "@EndTime", Time(actual.Clock, false), "@BreakStart1", Time(actual.Break1, true), "@BreakEnd1", Time(actual.Break1, false),
                "@BreakStart2", Time(actual.Break2, true), "@BreakEnd2", Time(actual.Break2, false));
        }

        private static object Time(RosterTimeSpan span, bool start)
        {
            // A null or invalid span writes null to both its start and end columns.
            if (span == null || !span.IsValid) return null;
            return start ? span.Start : span.End;
        }

        private List<RosterDetail> Read(string where, params object[] parameters)
        {
            // The employee and duty codes come from LEFT JOINs, so a shift with no employee or
            // duty is still returned. The date filter is added to every caller's where text, and
            // rows are ordered by shift date.
            return DbQuery.Read(this,
                "SELECT d.*, r.AreaId, a.SiteId, a.GroupId, e.FirstName, e.LastName, sd.Description AS SchedDuty, ad.Description AS ActualDuty FROM RosterDetail d JOIN Roster r ON r.Id=d.RosterId JOIN Area a ON a.ID=r.AreaId " +
                "LEFT JOIN Employee e ON e.ID=d.EmployeeId LEFT JOIN Code sd ON sd.ID=d.SchedDutyCodeId LEFT JOIN Code ad ON ad.ID=d.ActualDutyCodeId WHERE " + where + " AND d.RosterDetailDate>=@From AND d.RosterDetailDate<=@To ORDER BY d.RosterDetailDate",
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
                    ScheduledDutyCode = new BaseCode(r.Get<Guid>("SchedDutyCodeId"), r.Get<string>("SchedDuty"), false),
                    ActualDutyCode = new BaseCode(r.Get<Guid>("ActualDutyCodeId"), r.Get<string>("ActualDuty"), false),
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
            // For example, the prefix "Actual" reads ActualStartTime, ActualEndTime and
            // ActualBreakStart1 through ActualBreakEnd2.
            return new RosterDateTime
            {
                Clock = new RosterTimeSpan(r.Get<DateTime>(prefix + "StartTime"), r.Get<DateTime>(prefix + "EndTime")),
                Break1 = new RosterTimeSpan(r.Get<DateTime>(prefix + "BreakStart1"), r.Get<DateTime>(prefix + "BreakEnd1")),
                Break2 = new RosterTimeSpan(r.Get<DateTime>(prefix + "BreakStart2"), r.Get<DateTime>(prefix + "BreakEnd2"))
            };
        }
    }
}
