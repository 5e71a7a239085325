/*
 * Reads leave entitlements and each employee's dated entitlements, and saves those entitlements
 * and an employee's leave balance. RetrieveLeaveEntitlements resolves each employee row against
 * the full list from RetrieveList. SaveLeaveBalance reads the stored balance before writing, so it
 * can log the change to EmployeeLeaveBalanceAuditLog.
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
    /// The leave entitlements (LeaveEntitlement), the employees' entitlements
    /// (EmployeeLeaveEntitlement) and their leave balances (EmployeeLeaveBalance with
    /// EmployeeLeaveBalanceAuditLog).
    /// </summary>
    public class LeaveEntitlementDbManager : BaseDBManager, ILeaveEntitlementManager
    {
        private const string EntitlementSelect = "SELECT l.Id, l.DayTypeId, l.RuleType, l.RuleAmount, d.Description FROM LeaveEntitlement l LEFT JOIN DayType d ON d.ID=l.DayTypeId";

        public LeaveEntitlementDbManager()
        {
        }

        public LeaveEntitlementDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<EmployeeLeaveEntitlement> RetrieveLeaveEntitlements(Employee employee)
        {
            // All entitlements are loaded once and looked up by id; ToDictionary throws if two
            // share an id. A row whose LeaveEntitlementId is not found gets a new LeaveEntitlement
            // holding just that id and an empty DayType. Rows are returned in StartDate order.
            Dictionary<Guid, LeaveEntitlement> entitlements = RetrieveList().ToDictionary(o => o.Id);
            return DbQuery.Read(this, "SELECT Id, LeaveEntitlementId, EmployeeId, StartDate FROM EmployeeLeaveEntitlement WHERE EmployeeId=@EmployeeId ORDER BY StartDate",
                r => new EmployeeLeaveEntitlement
                {
                    Id = r.Get<Guid>("Id"),
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    Entitlement = entitlements.ContainsKey(r.Get<Guid>("LeaveEntitlementId")) ? entitlements[r.Get<Guid>("LeaveEntitlementId")] : new LeaveEntitlement { Id = r.Get<Guid>("LeaveEntitlementId"), DayType = new DayType() },
                    StartDate = r.Get<DateTime>("StartDate")
                }, "@EmployeeId", employee.Id);
        }

        public Collection<LeaveEntitlement> RetrieveList()
        {
            return new Collection<LeaveEntitlement>(DbQuery.Read(this, EntitlementSelect + " ORDER BY d.Description", r => new LeaveEntitlement
            {
                Id = r.Get<Guid>("Id"),
                DayType = new DayType { Id = r.Get<int>("DayTypeId"), Description = r.Get<string>("Description") },
                RuleType = r.Get<LeaveEntitlementRuleType>("RuleType"),
                RuleAmount = r.Get<decimal>("RuleAmount")
            }));
        }

        public void SaveLeaveEntitlements(Guid employeeId, IEnumerable<EmployeeLeaveEntitlement> entitlements)
        {
            // Replace-all: every stored entitlement of the employee is deleted and the given ones
            // are inserted again, so an empty list clears them. An entry without an id gets a new
            // id in the database, but the object keeps its empty id. StartDate is stored without
            // its time of day.
            DbQuery.Execute(this, "DELETE FROM EmployeeLeaveEntitlement WHERE EmployeeId=@EmployeeId", "@EmployeeId", employeeId);
            foreach (EmployeeLeaveEntitlement entitlement in entitlements)
            {
                DbQuery.Execute(this, "INSERT INTO EmployeeLeaveEntitlement (Id, LeaveEntitlementId, EmployeeId, StartDate) VALUES (@Id, @LeaveEntitlementId, @EmployeeId, @StartDate)",
                    "@Id", entitlement.Id == Guid.Empty ? Guid.NewGuid() : entitlement.Id, "@LeaveEntitlementId", entitlement.Entitlement.Id,
                    "@EmployeeId", employeeId, "@StartDate", entitlement.StartDate.Date);
            }
        }

        public void SaveLeaveBalance(EmployeeLeaveBalance balance, Guid userId, string reason)
        {
            // Reads the stored balance as Accrued - Taken + Adjusted. An empty result means no row
            // has this id yet.
            List<decimal> old = DbQuery.Read(this, "SELECT Accrued - Taken + Adjusted AS Balance FROM EmployeeLeaveBalance WHERE Id=@Id", r => r.Get<decimal>("Balance"), "@Id", balance.Id);
            if (old.Count == 0)
            {
                // A new balance without an id gets one written back to the object, and the audit
                // entry below then uses that id.
                if (balance.Id == Guid.Empty) balance.Id = Guid.NewGuid();
                DbQuery.Execute(this, "INSERT INTO EmployeeLeaveBalance (Id, DayTypeId, EmployeeId, Accrued, Taken, Adjusted) VALUES (@Id, @DayTypeId, @EmployeeId, @Accrued, @Taken, @Adjusted)",
                    "@Id", balance.Id, "@DayTypeId", balance.DayType.Id, "@EmployeeId", balance.EmployeeId, "@Accrued", balance.Accrued, "@Taken", balance.Taken, "@Adjusted", balance.Adjusted);
            }
            else
            {
                // EmployeeId is not updated, so an existing balance stays with its employee.
                DbQuery.Execute(this, "UPDATE EmployeeLeaveBalance SET DayTypeId=@DayTypeId, Accrued=@Accrued, Taken=@Taken, Adjusted=@Adjusted WHERE Id=@Id",
                    "@Id", balance.Id, "@DayTypeId", balance.DayType.Id, "@Accrued", balance.Accrued, "@Taken", balance.Taken, "@Adjusted", balance.Adjusted);
            }
            // A new balance counts as starting from 0. An audit row is written only when
            // balance.Balance differs from the stored figure, with the difference as Amount. For
            // example, stored 10 - 2 + 0 = 8 and a new Balance of 11 logs Amount 3 and
            // NewBalanceAmount 11. A new balance of 0 logs nothing.
            decimal before = old.Count == 0 ? 0m : old[0];
            if (before != balance.Balance)
            {
                // Every entry is recorded as a manual adjustment by userId, stamped with local
                // time from DateTime.Now.
                DbQuery.Execute(this, "INSERT INTO EmployeeLeaveBalanceAuditLog (Id, BalanceId, Amount, SecUserId, ProcessedTime, IsManualAdjustment, Reason, NewBalanceAmount) VALUES (@Id, @BalanceId, @Amount, @SecUserId, @ProcessedTime, 1, @Reason, @NewBalanceAmount)",
                    "@Id", Guid.NewGuid(), "@BalanceId", balance.Id, "@Amount", balance.Balance - before, "@SecUserId", userId,
                    "@ProcessedTime", DateTime.Now, "@Reason", reason, "@NewBalanceAmount", balance.Balance);
            }
        }
    }
}
