using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Employee types and the classifications (WageRateDetail rows) employees are paid at.
    /// </summary>
    public class EmployeeTypeDbManager : BaseDBManager, IEmployeeTypeManager
    {
        public EmployeeTypeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<EmployeeClassificationDefault> RetrieveClassificationDefaults(Guid employeeId, EmployeeClassificationDefaultReferenceType referenceType)
        {
            return SqlRunner.Read(this, "SELECT ReferenceId, EmployeeTypeID, WageRateDetailID FROM EmployeeClassificationDefault WHERE EmployeeId=@EmployeeId AND ReferenceTypeId=@ReferenceTypeId",
                reader => new EmployeeClassificationDefault { Reference = new BaseCode(reader.GetGuid(0), null, false), Classification = Classification(reader, 1) },
                "@EmployeeId", employeeId, "@ReferenceTypeId", (short)referenceType);
        }

        /// <summary>
        /// The employee type and classification in the columns from <paramref name="i"/>.
        /// </summary>
        internal static EmployeeTypeClassification Classification(SqlDataReader reader, int i)
        {
            return new EmployeeTypeClassification
            {
                EmployeeType = new EmployeeType { Id = reader.GetGuid(i) },
                WageClassification = new WageClassification { Id = reader.GetGuid(i + 1) }
            };
        }
    }
}
