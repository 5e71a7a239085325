using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees (table Employee). A user with area security sees only the employees whose
    /// default area is one of the user's departments (SecUserDepartment) or lies under one.
    /// </summary>
    public class EmployeeDbManager : BaseDBManager, IEmployeeManager
    {
        private const string Select = "SELECT e.ID, e.FirstName, e.LastName, e.GroupId, e.EmployStatusCodeID, e.DefaultAreaId, a.SiteId FROM Employee e LEFT JOIN Area a ON a.ID=e.DefaultAreaId ";

        private static Employee Summary(SqlDataReader r)
        {
            return new Employee
            {
                Id = r.Get<Guid>("ID"),
                FirstName = r.Get<string>("FirstName"),
                LastName = r.Get<string>("LastName"),
                GroupId = r.Get<Guid>("GroupId"),
                EmployeeStatusCode = r.Get<EmploymentStatus>("EmployStatusCodeID"),
                DefaultArea = new Area { Id = r.Get<Guid>("DefaultAreaId"), SiteId = r.Get<Guid>("SiteId") }
            };
        }

        /// <summary>
        /// The employee with the id, or null.
        /// </summary>
        public Employee Retrieve(Guid id)
        {
            return DbQuery.Read(this, Select + "WHERE e.ID=@Id", Summary, "@Id", id).FirstOrDefault();
        }

        public List<Employee> RetrieveSummaryList(Guid groupId, Guid userId, bool includeInactive)
        {
            return DbQuery.Read(this,
                Select + "WHERE e.GroupId=@GroupId AND (@All=1 OR e.EmployStatusCodeID=@Active) " +
                "AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id=@UserId AND AreaSecurity=1) " +
                "OR e.DefaultAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId) " +
                "OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId)) " +
                "ORDER BY e.LastName, e.FirstName",
                Summary, "@GroupId", groupId, "@All", includeInactive, "@Active", (int)EmploymentStatus.Active, "@UserId", userId);
        }
    }
}
