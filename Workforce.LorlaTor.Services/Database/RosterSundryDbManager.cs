/*
 * Reads, adds and removes the wage adjustments attached to a roster's shifts, each carrying the
 * penalty that defines it. Reads reach the roster through its shift rows, while inserts and
 * deletes work on single adjustment rows by Id.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The wage adjustments on roster shifts (table RosterSundry) with their penalties (Penalty).
    /// </summary>
    public class RosterSundryDbManager : BaseDBManager, IRosterSundryManager
    {
        public RosterSundryDbManager()
        {
        }

        public RosterSundryDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<RosterSundry> RetrieveList(Guid rosterId)
        {
            // Inner joins mean an adjustment whose shift or penalty row is missing is left out.
            // Rows come ordered by shift date, then by penalty description.
            return DbQuery.Read(this,
                "SELECT s.Id, s.RosterDetailId, s.Amount, p.Id AS PenaltyId, p.Description, p.IsDeduction FROM RosterSundry s " +
                "JOIN RosterDetail d ON d.Id=s.RosterDetailId JOIN Penalty p ON p.Id=s.PenaltyId WHERE d.RosterId=@RosterId ORDER BY d.RosterDetailDate, p.Description",
                r => new RosterSundry
                {
                    Id = r.Get<Guid>("Id"),
                    RosterDetailId = r.Get<Guid>("RosterDetailId"),
                    Amount = r.Get<decimal>("Amount"),
                    Penalty = new Penalty { Id = r.Get<Guid>("PenaltyId"), Description = r.Get<string>("Description"), IsDeduction = r.Get<bool>("IsDeduction") }
                }, "@RosterId", rosterId);
        }

        public void Insert(RosterSundry sundry)
        {
            // The Id is stored as given, and only the penalty's Id is written. Penalty must
            // therefore be set, or this throws before the query runs.
            DbQuery.Execute(this, "INSERT INTO RosterSundry (Id, RosterDetailId, PenaltyId, Amount) VALUES (@Id, @RosterDetailId, @PenaltyId, @Amount)",
                "@Id", sundry.Id, "@RosterDetailId", sundry.RosterDetailId, "@PenaltyId", sundry.Penalty.Id, "@Amount", sundry.Amount);
        }

        public void Delete(Guid id)
        {
            // Deleting an Id that is not present matches no row and changes nothing.
            DbQuery.Execute(this, "DELETE FROM RosterSundry WHERE Id=@Id", "@Id", id);
        }
    }
}
