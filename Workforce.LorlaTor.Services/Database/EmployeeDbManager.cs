using System;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Employees (table Employee) with their default area and default classification (the first
    /// of their EmployeeEmployeeType rows).
    /// </summary>
    public class EmployeeDbManager : BaseDBManager, IEmployeeManager
    {
        public EmployeeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public Employee Retrieve(Guid id)
        {
            return SqlRunner.Read(this, "SELECT e.ID, e.GroupId, e.FirstName, e.LastName, e.SecUserId, e.DefaultAreaId, a.GroupId, a.SiteId FROM Employee e LEFT JOIN Area a ON a.ID = e.DefaultAreaId WHERE e.ID=@Id", reader => new Employee
            {
                Id = reader.GetGuid(0),
                GroupId = SqlRunner.GetGuid(reader, 1),
                FirstName = reader.GetString(2),
                LastName = reader.GetString(3),
                SecurityUser = new SecurityUser { Id = SqlRunner.GetGuid(reader, 4) },
                DefaultArea = new Area { Id = SqlRunner.GetGuid(reader, 5), GroupId = SqlRunner.GetGuid(reader, 6), SiteId = SqlRunner.GetGuid(reader, 7) }
            }, "@Id", id).FirstOrDefault();
        }

        public EmployeeTypeClassification RetrieveDefaultClassification(Guid employeeId)
        {
            return SqlRunner.Read(this, "SELECT TOP 1 EmployeeTypeID, WageRateDetailID FROM EmployeeEmployeeType WHERE EmployeeId=@EmployeeId ORDER BY IsFirst DESC",
                reader => EmployeeTypeDbManager.Classification(reader, 0), "@EmployeeId", employeeId).FirstOrDefault();
        }
    }
}
