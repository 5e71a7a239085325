/*
 * Reads and writes rosters, each joined to its area. All reads go through one private Read method,
 * which appends a caller's WHERE fragment to a fixed SELECT and orders the rows by weekending date
 * and description. Writes cover creating a roster, its status, its description and notes, and a
 * user lock flag.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The rosters (table Roster) with their areas; SWWeek is a template's standard working week.
    /// </summary>
    public class RosterDbManager : BaseDBManager, IRosterManager
    {
        /// <summary>
        /// Returns null when no roster has the id.
        /// </summary>
        public Roster Retrieve(Guid id)
        {
            return Read("r.Id=@Id", "@Id", id).FirstOrDefault();
        }

        /// <summary>
        /// The group is matched on the roster's area, not on the roster itself.
        /// </summary>
        public Collection<Roster> RetrieveList(Guid groupId, RosterStatus status)
        {
            return new Collection<Roster>(Read("a.GroupId=@GroupId AND r.RosterStatusCodeId=@Status", "@GroupId", groupId, "@Status", (int)status));
        }

        public Collection<Roster> RetrieveAreaList(Guid areaId)
        {
            return new Collection<Roster>(Read("r.AreaId=@AreaId", "@AreaId", areaId));
        }

        /// <summary>
        /// The weekending is stored without its time. An empty BasedUponRosterId goes through
        /// NullIfDefault.
        /// </summary>
        public void Create(Roster roster)
        {
            DbQuery.Execute(this, "INSERT INTO Roster (Id, AreaId, WeekendingDate, Description, BasedUponRosterId, ShiftId, RosterStatusCodeId, IsActive, SWWeek, Notes) " +
                "VALUES (@Id, @AreaId, @Weekending, @Description, @BasedUpon, @ShiftId, @Status, @IsActive, @SWWeek, @Notes)",
                "@Id", roster.Id, "@AreaId", roster.Area.Id, "@Weekending", roster.Weekending.Date, "@Description", roster.Description,
                "@BasedUpon", DBUtilities.NullIfDefault(roster.BasedUponRosterId), "@ShiftId", roster.ShiftId, "@Status", (int)roster.RosterStatus,
                "@IsActive", roster.IsActive, "@SWWeek", roster.StandardWorkingWeek, "@Notes", roster.Notes);
        }

        public void UpdateStatus(Guid id, RosterStatus status)
        {
            DbQuery.Execute(this, "UPDATE Roster SET RosterStatusCodeId=@Status WHERE Id=@Id", "@Id", id, "@Status", (int)status);
        }

        /// <summary>
        /// Only the description and notes are written. Status and the lock have their own methods.
        /// </summary>
        public void Update(Roster roster)
        {
            DbQuery.Execute(this, "UPDATE Roster SET Description=@Description, Notes=@Notes WHERE Id=@Id", "@Id", roster.Id, "@Description", roster.Description, "@Notes", roster.Notes);
        }

        public void SetUserLock(Guid rosterId, bool isLocked)
        {
            DbQuery.Execute(this, "UPDATE Roster SET UserLock=@Lock WHERE Id=@Id", "@Id", rosterId, "@Lock", isLocked);
        }

        /// <summary>
        /// A roster that does not exist reads as unlocked, because FirstOrDefault returns false for
        /// an empty result.
        /// </summary>
        public bool IsRosterUserLocked(Guid rosterId)
        {
            return DbQuery.Read(this, "SELECT UserLock FROM Roster WHERE Id=@Id", r => r.Get<bool>("UserLock"), "@Id", rosterId).FirstOrDefault();
        }

        /// <summary>
        /// The where text is pasted straight into the SQL. Values must come in through named
        /// parameters listed in parameters.
        /// </summary>
        private List<Roster> Read(string where, params object[] parameters)
        {
            return DbQuery.Read(this,
                "SELECT r.*, a.Description AS AreaDescription, a.SiteId, a.SuperAreaId, a.GroupId FROM Roster r JOIN Area a ON a.ID=r.AreaId WHERE " + where + " ORDER BY r.WeekendingDate, r.Description",
                r => new Roster
                {
                    Id = r.Get<Guid>("Id"),
                    Description = r.Get<string>("Description"),
                    Weekending = r.Get<DateTime>("WeekendingDate"),
                    BasedUponRosterId = r.Get<Guid>("BasedUponRosterId"),
                    Area = new Area { Id = r.Get<Guid>("AreaId"), Description = r.Get<string>("AreaDescription"), SiteId = r.Get<Guid>("SiteId"), SuperAreaId = r.Get<Guid>("SuperAreaId"), GroupId = r.Get<Guid>("GroupId") },
                    ShiftId = r.Get<int>("ShiftId"),
                    RosterStatus = r.Get<RosterStatus>("RosterStatusCodeId"),
                    IsActive = r.Get<bool>("IsActive"),
                    StandardWorkingWeek = r.Get<int>("SWWeek"),
                    IsUserLocked = r.Get<bool>("UserLock"),
                    TargetWageCostPercent = r.Get<decimal>("TargetWageCostPercent"),
                    TargetWageAmount = r.Get<decimal>("TargetWageAmount"),
                    OperationalMinutes = r.Get<int>("OperationalMinutes"),
                    AreaStartOfDay = r.Get<DateTime>("AreaStartOfDay"),
                    RevenueAmount = r.Get<decimal>("RevenueAmount"),
                    Notes = r.Get<string>("Notes")
                }, parameters);
        }
    }
}
