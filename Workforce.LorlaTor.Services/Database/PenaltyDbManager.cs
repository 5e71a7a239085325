/*
 * Loads the active penalties an employee type is allowed, each with its penalty type. The Penalty,
 * PenaltyType and EmployeeTypePenalty tables are joined in one query, and the penalty's own
 * columns are mapped directly onto the Penalty object.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The penalties (table Penalty) with their penalty types.
    /// </summary>
    public class PenaltyDbManager : BaseDBManager
    {
        public PenaltyDbManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// The active penalties linked to the employee type (table EmployeeTypePenalty).
        /// </summary>
        public List<Penalty> RetrieveForEmployeeType(Guid employeeTypeId)
        {
            // The inner joins drop any penalty without a type or without a link to this employee
            // type. Rows come out grouped by type classification and then sorted by penalty
            // description within each group. Field1 to Field6 are read from the columns F1 to F6
            // exactly as stored.
            return DbQuery.Read(this, "SELECT p.*, t.Description AS TypeDescription, t.Classification FROM Penalty p JOIN PenaltyType t ON t.Id=p.PenaltyTypeId " +
                "JOIN EmployeeTypePenalty l ON l.PenaltyId=p.Id WHERE l.EmployeeTypeId=@EmployeeTypeId AND p.IsActive=1 ORDER BY t.Classification, p.Description", r => new Penalty
                {
                    Id = r.Get<Guid>("Id"),
                    Description = r.Get<string>("Description"),
                    DaysToApply = r.Get<int>("DaysToApply"),
                    Field1 = r.Get<decimal>("F1"),
                    Field2 = r.Get<double>("F2"),
                    Field3 = r.Get<decimal>("F3"),
                    Field4 = r.Get<decimal>("F4"),
                    Field5 = r.Get<decimal>("F5"),
                    Field6 = r.Get<decimal>("F6"),
                    IsDeduction = r.Get<bool>("IsDeduction"),
                    IsActive = r.Get<bool>("IsActive"),
                    PenaltyType = new PenaltyType
                    {
                        Id = r.Get<Guid>("PenaltyTypeId"),
                        Description = r.Get<string>("TypeDescription"),
                        Classification = r.Get<PenaltyClassification>("Classification")
                    }
                }, "@EmployeeTypeId", employeeTypeId);
        }
    }
}
