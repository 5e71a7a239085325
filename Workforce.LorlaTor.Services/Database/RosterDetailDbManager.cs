using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The shifts of the rosters (table RosterDetail); a shift's area is its roster's.
    /// </summary>
    public class RosterDetailDbManager : BaseDBManager, IRosterDetailManager
    {
        public RosterDetailDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public RosterDetail RetrieveRosterDetail(Guid id)
        {
            return SqlRunner.Read(this, "SELECT d.Id, d.RosterId, d.EmployeeId, d.RosterDetailDate, d.SchedEmployeeTypeId, d.SchedClassificationCodeId, d.SchedDutyCodeId, d.ActualEmployeeTypeId, d.ActualClassificationCodeId, d.ActualDutyCodeId, d.AuctionId, r.AreaId FROM RosterDetail d JOIN Roster r ON r.Id = d.RosterId WHERE d.Id=@Id", reader => new RosterDetail
            {
                Id = reader.GetGuid(0),
                RosterId = reader.GetGuid(1),
                Employee = reader.IsDBNull(2) ? null : new Employee { Id = reader.GetGuid(2) },
                RosterDetailDate = reader.GetDateTime(3),
                ScheduledEmployeeTypeId = SqlRunner.GetGuid(reader, 4),
                ScheduledClassificationCodeId = SqlRunner.GetGuid(reader, 5),
                ScheduledDutyCode = new BaseCode(SqlRunner.GetGuid(reader, 6), null, false),
                ActualEmployeeTypeId = SqlRunner.GetGuid(reader, 7),
                ActualClassificationCodeId = SqlRunner.GetGuid(reader, 8),
                ActualDutyCode = new BaseCode(SqlRunner.GetGuid(reader, 9), null, false),
                AuctionId = Convert.ToInt32(reader.GetValue(10)),
                Area = new Area { Id = reader.GetGuid(11) }
            }, "@Id", id).FirstOrDefault();
        }

        public void Update(Guid id, RosterDetail rosterDetail)
        {
            SqlRunner.Execute(this, "UPDATE RosterDetail SET EmployeeId=@EmployeeId, SchedEmployeeTypeId=@SchedEmployeeTypeId, SchedClassificationCodeId=@SchedClassificationCodeId, SchedDutyCodeId=@SchedDutyCodeId, ActualEmployeeTypeId=@ActualEmployeeTypeId, ActualClassificationCodeId=@ActualClassificationCodeId, ActualDutyCodeId=@ActualDutyCodeId WHERE Id=@Id",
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
            SqlRunner.Execute(this, "UPDATE RosterDetail SET AuctionId=@AuctionId WHERE Id=@Id", "@Id", rosterDetailId, "@AuctionId", auctionId);
        }
    }
}
