using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The employees (table Employee). A user with area security sees only the employees whose
    /// default area is one of the user's departments (SecUserDepartment) or lies under one. An
    /// employee's default classification is the first of its EmployeeEmployeeType rows.
    /// </summary>
    public class EmployeeDbManager : BaseDBManager, IEmployeeManager
    {
        public EmployeeDbManager()
        {
        }

        public EmployeeDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public List<Employee> RetrieveSummaryList(Guid groupId, Guid userId, bool includeInactive)
        {
            return DbQuery.Read(this,
                "SELECT e.ID, e.FirstName, e.LastName, e.GroupId, e.EmployStatusCodeID, e.DefaultAreaId, a.SiteId FROM Employee e LEFT JOIN Area a ON a.ID=e.DefaultAreaId " +
                "WHERE e.GroupId=@GroupId AND (@All=1 OR e.EmployStatusCodeID=@Active) " +
                "AND (NOT EXISTS (SELECT * FROM SecUser WHERE Id=@UserId AND AreaSecurity=1) " +
                "OR e.DefaultAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId) " +
                "OR a.SuperAreaId IN (SELECT AreaId FROM SecUserDepartment WHERE SecUserId=@UserId)) " +
                "ORDER BY e.LastName, e.FirstName",
                r => new Employee
                {
                    Id = r.Get<Guid>("ID"),
                    FirstName = r.Get<string>("FirstName"),
                    LastName = r.Get<string>("LastName"),
                    GroupId = r.Get<Guid>("GroupId"),
                    EmployeeStatusCode = r.Get<EmploymentStatus>("EmployStatusCodeID"),
                    DefaultArea = new Area { Id = r.Get<Guid>("DefaultAreaId"), SiteId = r.Get<Guid>("SiteId") }
                },
                "@GroupId", groupId, "@All", includeInactive, "@Active", (int)EmploymentStatus.Active, "@UserId", userId);
        }

        public Employee Retrieve(Guid id)
        {
            return DbQuery.Read(this, "SELECT e.ID, e.GroupId, e.FirstName, e.LastName, e.Email, e.PhoneMobile, e.ReceiveEmail, e.SecUserId, e.DefaultAreaId, a.GroupId AS AreaGroupId, a.SiteId FROM Employee e LEFT JOIN Area a ON a.ID=e.DefaultAreaId WHERE e.ID=@Id",
                r => new Employee
                {
                    Id = r.Get<Guid>("ID"),
                    GroupId = r.Get<Guid>("GroupId"),
                    FirstName = r.Get<string>("FirstName"),
                    LastName = r.Get<string>("LastName"),
                    Email = r.Get<string>("Email"),
                    MobilePhone = r.Get<string>("PhoneMobile"),
                    CanReceiveEmail = r.Get<bool>("ReceiveEmail"),
                    SecurityUser = new SecurityUser { Id = r.Get<Guid>("SecUserId") },
                    DefaultArea = new Area { Id = r.Get<Guid>("DefaultAreaId"), GroupId = r.Get<Guid>("AreaGroupId"), SiteId = r.Get<Guid>("SiteId") }
                }, "@Id", id).FirstOrDefault();
        }

        public EmployeeTypeClassification RetrieveDefaultClassification(Guid employeeId)
        {
            return DbQuery.Read(this, "SELECT TOP 1 EmployeeTypeID, WageRateDetailID FROM EmployeeEmployeeType WHERE EmployeeId=@EmployeeId ORDER BY IsFirst DESC",
                EmployeeTypeDbManager.Classification, "@EmployeeId", employeeId).FirstOrDefault();
        }
    }
}
