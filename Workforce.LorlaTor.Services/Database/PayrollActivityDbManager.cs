/*
 * Reads and rewrites the pay lines stored for one shift, which the IsActual flag splits into two
 * separate sets (scheduled and actual). Retrieve returns one set ordered by ApplicableFrom.
 * Replace deletes that set and then inserts the lines it is given. After a full run, the stored
 * lines for the shift and flag match exactly what the caller passed.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The pay lines of the shifts (table PayrollActivity) that the payroll engine writes.
    /// </summary>
    public class PayrollActivityDbManager : BaseDBManager, IPayrollActivityManager
    {
        public PayrollActivityDbManager(string connectionString, NoteDbManager noteManager)
            : base(connectionString)
        {
        }

        /// <summary>
        /// Only lines of this shift with the same IsActual value come back, so the scheduled set
        /// and the actual set are always read separately.
        /// </summary>
        public IEnumerable<PayrollActivity> Retrieve(Guid rosterDetailId, bool isActual)
        {
            return DbQuery.Read(this, "SELECT * FROM PayrollActivity WHERE RosterDetailId=@RosterDetailId AND IsActual=@IsActual ORDER BY ApplicableFrom", r => new PayrollActivity
            {
                Id = r.Get<Guid>("Id"),
                RosterDetailId = r.Get<Guid>("RosterDetailId"),
                EmployeeId = r.Get<Guid>("EmployeeId"),
                PenaltyId = r.Get<Guid>("PenaltyId"),
                IsActual = r.Get<bool>("IsActual"),
                Description = r.Get<string>("Description"),
                ApplicableFrom = r.Get<DateTime>("ApplicableFrom"),
                ApplicableTo = r.Get<DateTime>("ApplicableTo"),
                PayItemUnits = r.Get<decimal>("PayItemUnits"),
                PayItemRate = r.Get<decimal>("PayItemRate"),
                PayItemAmount = r.Get<decimal>("PayItemAmount")
            }, "@RosterDetailId", rosterDetailId, "@IsActual", isActual);
        }

        public void Replace(Guid rosterDetailId, bool isActual, IEnumerable<PayrollActivity> activities)
        {
            // The old lines are deleted first, so an empty activities sequence leaves the shift
            // with no lines for this flag.
            DbQuery.Execute(this, "DELETE FROM PayrollActivity WHERE RosterDetailId=@RosterDetailId AND IsActual=@IsActual", "@RosterDetailId", rosterDetailId, "@IsActual", isActual);
            foreach (PayrollActivity a in activities)
            {
                // A line with an empty id gets a new Guid before it is written, and the caller's
                // object keeps that id afterwards.
                if (a.Id == Guid.Empty) a.Id = Guid.NewGuid();
                // The row takes its RosterDetailId and IsActual from the method's arguments, not
                // from the line, so lines from another shift are moved onto this one. Units, rate
                // and amount are stored as given and are not recomputed.
                DbQuery.Execute(this, "INSERT INTO PayrollActivity (Id, RosterDetailId, EmployeeId, PenaltyId, IsActual, Description, ApplicableFrom, ApplicableTo, PayItemUnits, PayItemRate, PayItemAmount) " +
                    "VALUES (@Id, @RosterDetailId, @EmployeeId, @PenaltyId, @IsActual, @Description, @From, @To, @Units, @Rate, @Amount)",
                    "@Id", a.Id, "@RosterDetailId", rosterDetailId, "@EmployeeId", DBUtilities.NullIfDefault(a.EmployeeId), "@PenaltyId", DBUtilities.NullIfDefault(a.PenaltyId),
                    "@IsActual", isActual, "@Description", a.Description, "@From", DBUtilities.NullIfDefault(a.ApplicableFrom), "@To", DBUtilities.NullIfDefault(a.ApplicableTo),
                    "@Units", a.PayItemUnits, "@Rate", a.PayItemRate, "@Amount", a.PayItemAmount);
            }
        }
    }
}
