/*
 * Reads employee types, the classifications an employee is paid under (an employee type plus a
 * WageRateDetail), and per-employee classification defaults keyed by a reference id and a
 * reference type. Every method runs a single read query and maps it row by row; nothing is written
 * here. The shared Classification helper builds an id-only classification from a row's
 * EmployeeTypeID and WageRateDetailID, and callers that also select descriptions fill them in
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employee types (table EmployeeType) and the classifications (WageRateDetail rows)
    /// employees are paid at.
    /// </summary>
    public class EmployeeTypeDbManager : BaseDBManager, IEmployeeTypeManager
    {
        public EmployeeTypeDbManager()
        {
        }

        public EmployeeTypeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public EmployeeTypeDbManager(string connectionString, WageRateDbManager wageRateManager)
            : base(connectionString)
        {
        }

        public Collection<EmployeeType> RetrieveList()
        {
            // Returns all types sorted by description. The LEFT JOIN to WageRate supplies the
            // rate's description and the rate's own WorkTypeId, which is a separate column and may
            // differ from the type's WorkTypeId.
            return new Collection<EmployeeType>(DbQuery.Read(this, "SELECT t.ID, t.Description, t.WorkTypeId, t.WageRateID, w.Description AS WageRateDescription, w.WorkTypeId AS WageRateWorkTypeId " +
                "FROM EmployeeType t LEFT JOIN WageRate w ON w.ID=t.WageRateID ORDER BY t.Description",
                r => new EmployeeType
                {
                    Id = r.Get<Guid>("ID"),
                    Description = r.Get<string>("Description"),
                    WorkType = new WorkType { Id = r.Get<int>("WorkTypeId") },
                    WageRate = new WageRate { Id = r.Get<Guid>("WageRateID"), Description = r.Get<string>("WageRateDescription"), WorkType = new WorkType { Id = r.Get<int>("WageRateWorkTypeId") } }
                }));
        }

        public IEnumerable<EmployeeClassificationDefault> RetrieveClassificationDefaults(Guid employeeId, EmployeeClassificationDefaultReferenceType referenceType)
        {
            // Returns the defaults for one employee and one reference type; referenceType is
            // passed as a short. Each Reference carries only its id with a null description, and
            // each classification carries only the ids set by Classification.
            return DbQuery.Read(this, "SELECT ReferenceId, EmployeeTypeID, WageRateDetailID FROM EmployeeClassificationDefault WHERE EmployeeId=@EmployeeId AND ReferenceTypeId=@ReferenceTypeId",
                r => new EmployeeClassificationDefault { Reference = new BaseCode(r.Get<Guid>("ReferenceId"), null, false), Classification = Classification(r) },
                "@EmployeeId", employeeId, "@ReferenceTypeId", (short)referenceType);
        }

        public IEnumerable<EmployeeClassificationDefault> RetrieveDutyDefaults(Guid employeeId)
        {
            // Returns the same defaults, fixed to ScheduledDutyCode. The duty description comes
            // from Code, and the type and classification descriptions are joined in; rows are
            // ordered by duty description.
            return DbQuery.Read(this, "SELECT d.ReferenceId, d.EmployeeTypeID, d.WageRateDetailID, c.Description AS Duty, t.Description AS TypeDescription, w.Description AS ClassificationDescription " +
                "FROM EmployeeClassificationDefault d LEFT JOIN Code c ON c.ID=d.ReferenceId LEFT JOIN EmployeeType t ON t.ID=d.EmployeeTypeID " +
                "LEFT JOIN WageRateDetail w ON w.ID=d.WageRateDetailID WHERE d.EmployeeId=@EmployeeId AND d.ReferenceTypeId=@ReferenceTypeId ORDER BY c.Description",
                r =>
                {
                    EmployeeClassificationDefault duty = new EmployeeClassificationDefault { Reference = new BaseCode(r.Get<Guid>("ReferenceId"), r.Get<string>("Duty"), false), Classification = Classification(r) };
                    // Classification builds new objects for every row, so setting these
                    // descriptions changes only this duty's classification.
                    duty.Classification.EmployeeType.Description = r.Get<string>("TypeDescription");
                    duty.Classification.WageClassification.Description = r.Get<string>("ClassificationDescription");
                    return duty;
                }, "@EmployeeId", employeeId, "@ReferenceTypeId", (short)EmployeeClassificationDefaultReferenceType.ScheduledDutyCode);
        }

        /// <summary>
        /// Every employee type the employee is paid under (EmployeeEmployeeType), with its wage
        /// rate, work type and the classification's rate.
        /// </summary>
        public List<EmployeeTypeClassification> RetrieveEmployeeClassifications(Employee employee)
        {
            // IsFirst DESC puts the employee's first type ahead of the others. The inner JOIN to
            // EmployeeType drops links whose type row is missing, while the LEFT JOINs keep rows
            // that have no wage rate or no classification. The WageRate built here gets a
            // description but no id.
            return DbQuery.Read(this, "SELECT et.EmployeeTypeID, et.WageRateDetailID, et.IsFirst, t.Description AS TypeDescription, t.WorkTypeId, w.Description AS WageRateDescription, " +
                "d.Description AS ClassDescription, d.Rate FROM EmployeeEmployeeType et JOIN EmployeeType t ON t.ID=et.EmployeeTypeID LEFT JOIN WageRate w ON w.ID=t.WageRateID " +
                "LEFT JOIN WageRateDetail d ON d.ID=et.WageRateDetailID WHERE et.EmployeeId=@EmployeeId ORDER BY et.IsFirst DESC",
                r =>
                {
                    // A single WorkType instance is shared by the type and its wage rate, so both
                    // report the type's WorkTypeId, and a change made through one shows through
                    // the other.
                    WorkType workType = new WorkType { Id = r.Get<int>("WorkTypeId") };
                    return new EmployeeTypeClassification
                    {
                        Employee = employee,
                        IsFirst = r.Get<bool>("IsFirst"),
                        EmployeeType = new EmployeeType { Id = r.Get<Guid>("EmployeeTypeID"), Description = r.Get<string>("TypeDescription"), WorkType = workType, WageRate = new WageRate { Description = r.Get<string>("WageRateDescription"), WorkType = workType } },
                        WageClassification = new WageClassification { Id = r.Get<Guid>("WageRateDetailID"), Description = r.Get<string>("ClassDescription"), Rate = r.Get<decimal>("Rate") }
                    };
                }, "@EmployeeId", employee.Id);
        }

        /// <summary>
        /// The employee type and classification of the row's EmployeeTypeID and WageRateDetailID.
        /// </summary>
        internal static EmployeeTypeClassification Classification(SqlDataReader r)
        {
            // The reader's current row must have EmployeeTypeID and WageRateDetailID columns; the
            // queries in this class select both. Descriptions and every other field are left
            // unset.
            return new EmployeeTypeClassification
            {
                EmployeeType = new EmployeeType { Id = r.Get<Guid>("EmployeeTypeID") },
                WageClassification = new WageClassification { Id = r.Get<Guid>("WageRateDetailID") }
            };
        }
    }
}
