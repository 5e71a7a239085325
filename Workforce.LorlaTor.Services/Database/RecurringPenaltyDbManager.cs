/*
 * Keeps each employee's recurring penalties: each EmployeePenalty row links one employee to one
 * Penalty and stores an amount and two payment flags. Reads share a single penalty column list and
 * a single mapper, so the penalty part is built the same way whether it is listed alone or with
 * its employee. Insert and Update share one parameter builder, and so write the same fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees' recurring allowances and deductions (table EmployeePenalty) with their
    /// penalties (Penalty).
    /// </summary>
    public class RecurringPenaltyDbManager : BaseDBManager, IRecurringPenaltyManager
    {
        /// <summary>
        /// Penalty.Id is aliased to PenaltyId so that it does not clash with EmployeePenalty's own
        /// ID in the joined query. The Penalty mapper reads that alias in both queries, so a column
        /// added here must also be mapped there.
        /// </summary>
        private const string PenaltyColumns = "p.Id AS PenaltyId, p.Description, p.F2, p.IsDeduction, p.IsProRataTax, p.IsPaidIfGrossExceeded, p.IsPaidIfNotRostered, p.IsSuperGuarantee, p.IsUnitsExportedAsDollarAmount, p.IsActive";

        public RecurringPenaltyDbManager()
        {
        }

        public RecurringPenaltyDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<RecurringPenalty> RetrieveList(Guid groupId, Guid employeeId)
        {
            return DbQuery.Read(this,
                "SELECT ep.ID, ep.Amount, ep.PaidIfExceedsGross, ep.PaidIfNotRostered, e.ID AS EmployeeId, e.FirstName, e.LastName, " + PenaltyColumns + " " +
                "FROM EmployeePenalty ep JOIN Employee e ON e.ID=ep.EmployeeId JOIN Penalty p ON p.Id=ep.PenaltyID " +
                "WHERE e.GroupId=@GroupId AND (@EmployeeId=@Empty OR e.ID=@EmployeeId) ORDER BY e.LastName, e.FirstName, p.Description",
                r => new RecurringPenalty
                {
                    Id = r.Get<Guid>("ID"),
                    Amount = r.Get<double>("Amount"),
                    PaidIfExceedsGross = r.Get<bool>("PaidIfExceedsGross"),
                    PaidIfNotRostered = r.Get<bool>("PaidIfNotRostered"),
                    Employee = new Employee { Id = r.Get<Guid>("EmployeeId"), FirstName = r.Get<string>("FirstName"), LastName = r.Get<string>("LastName") },
                    Penalty = Penalty(r)
                }, "@GroupId", groupId, "@EmployeeId", employeeId, "@Empty", Guid.Empty);
        }

        /// <summary>
        /// Only active penalties are listed, sorted by description, for choosing one to link.
        /// </summary>
        public IEnumerable<Penalty> RetrievePenalties()
        {
            return DbQuery.Read(this, "SELECT " + PenaltyColumns + " FROM Penalty p WHERE p.IsActive=1 ORDER BY p.Description", Penalty);
        }

        public void Insert(RecurringPenalty penalty)
        {
            // The caller supplies the ID. No id is generated here.
            DbQuery.Execute(this, "INSERT INTO EmployeePenalty (ID, EmployeeId, PenaltyID, Amount, PaidIfExceedsGross, PaidIfNotRostered) VALUES (@Id, @EmployeeId, @PenaltyId, @Amount, @Gross, @NotRostered)", Values(penalty));
        }

        public void Update(RecurringPenalty penalty)
        {
            // Every column except ID is overwritten, so the row can be moved to another employee
            // or another penalty.
            DbQuery.Execute(this, "UPDATE EmployeePenalty SET EmployeeId=@EmployeeId, PenaltyID=@PenaltyId, Amount=@Amount, PaidIfExceedsGross=@Gross, PaidIfNotRostered=@NotRostered WHERE ID=@Id", Values(penalty));
        }

        public void Delete(Guid id)
        {
            DbQuery.Execute(this, "DELETE FROM EmployeePenalty WHERE ID=@Id", "@Id", id);
        }

        /// <summary>
        /// Employee and Penalty must be set; only their ids are written. Amount is held as a double
        /// and cast to decimal for the column.
        /// </summary>
        private static object[] Values(RecurringPenalty penalty)
        {
            return new object[] { "@Id", penalty.Id, "@EmployeeId", penalty.Employee.Id, "@PenaltyId", penalty.Penalty.Id, "@Amount", (decimal)penalty.Amount,
                "@Gross", penalty.PaidIfExceedsGross, "@NotRostered", penalty.PaidIfNotRostered };
        }

        /// <summary>
        /// Needs the columns named in PenaltyColumns, including the PenaltyId alias.
        /// </summary>
        private static Penalty Penalty(SqlDataReader r)
        {
            return new Penalty
            {
                Id = r.Get<Guid>("PenaltyId"),
                Description = r.Get<string>("Description"),
                Field2 = r.Get<double>("F2"),
                IsDeduction = r.Get<bool>("IsDeduction"),
                IsProRataTax = r.Get<bool>("IsProRataTax"),
                IsPaidIfGrossExceeded = r.Get<bool>("IsPaidIfGrossExceeded"),
                IsPaidIfNotRostered = r.Get<bool>("IsPaidIfNotRostered"),
                IsSuperGuarantee = r.Get<bool>("IsSuperGuarantee"),
                IsUnitsExportedAsDollarAmount = r.Get<bool>("IsUnitsExportedAsDollarAmount"),
                IsActive = r.Get<bool>("IsActive")
            };
        }
    }
}
