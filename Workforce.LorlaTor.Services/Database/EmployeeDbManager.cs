/*
 * Reads employees for lists and single views, their default classification and their leave
 * balances. The summary list applies the user's area security. The leave balances are read first
 * and then each one gets its planned hours from a separate query on future approved calendar
 * leave, so one balance list costs one query plus one query per balance. All queries run through
 * DbQuery on this manager's connection.
 */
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
            // includeInactive becomes @All: true lists every status, false lists only active
            // employees. A user without AreaSecurity 1 sees the whole group. Otherwise an employee
            // shows when its default area is one of the user's departments, or when that area's
            // direct SuperAreaId is one.
            return DbQuery.Read(this,
                "SELECT e.ID, e.FirstName, e.LastName, e.GroupId, e.EmployStatusCodeID, e.CalendarId, e.DefaultAreaId, a.Description AS AreaDescription, a.SiteId, a.SuperAreaId, a.GroupId AS AreaGroupId FROM Employee e LEFT JOIN Area a ON a.ID=e.DefaultAreaId " +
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
                    CalendarId = r.Get<Guid>("CalendarId"),
                    DefaultArea = new Area { Id = r.Get<Guid>("DefaultAreaId"), Description = r.Get<string>("AreaDescription"), SiteId = r.Get<Guid>("SiteId"), SuperAreaId = r.Get<Guid>("SuperAreaId"), GroupId = r.Get<Guid>("AreaGroupId") }
                },
                "@GroupId", groupId, "@All", includeInactive, "@Active", (int)EmploymentStatus.Active, "@UserId", userId);
        }

        public Employee Retrieve(Guid id)
        {
            // Reads contact details and the default area's group and site; an unknown ID gives
            // null.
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
            // IsFirst DESC puts the IsFirst row on top. If no row is flagged, some other row of
            // the employee is taken. If the employee has no rows at all, the result is null.
            return DbQuery.Read(this, "SELECT TOP 1 EmployeeTypeID, WageRateDetailID FROM EmployeeEmployeeType WHERE EmployeeId=@EmployeeId ORDER BY IsFirst DESC",
                EmployeeTypeDbManager.Classification, "@EmployeeId", employeeId).FirstOrDefault();
        }

        public IEnumerable<EmployeeLeaveBalance> RetrieveLeaveBalances(Guid employeeId)
        {
            // Balances are sorted by the day type's description. The LEFT JOIN keeps a balance
            // whose day type row is missing.
            List<EmployeeLeaveBalance> balances = DbQuery.Read(this, "SELECT b.Id, b.DayTypeId, b.EmployeeId, b.Accrued, b.Taken, b.Adjusted, d.Description FROM EmployeeLeaveBalance b LEFT JOIN DayType d ON d.ID=b.DayTypeId WHERE b.EmployeeId=@EmployeeId ORDER BY d.Description",
                r => new EmployeeLeaveBalance
                {
                    Id = r.Get<Guid>("Id"),
                    EmployeeId = r.Get<Guid>("EmployeeId"),
                    DayType = new DayType { Id = r.Get<int>("DayTypeId"), Description = r.Get<string>("Description") },
                    Accrued = r.Get<decimal>("Accrued"),
                    Taken = r.Get<decimal>("Taken"),
                    Adjusted = r.Get<decimal>("Adjusted")
                }, "@EmployeeId", employeeId);
            // Planned hours come from one extra query per balance, using an Employee that carries
            // only the Id.
            foreach (EmployeeLeaveBalance balance in balances)
                balance.Planned = RetrieveLeavePlannedHours(new Employee { Id = employeeId }, balance.DayType);
            return balances;
        }

        public decimal RetrieveLeavePlannedHours(Employee employee, DayType dayType)
        {
            // Adds up the LeaveHours of approved calendar entries for this employee and day type,
            // from today onward. Entries before today are left out, so leave already taken does
            // not count as planned.
            return DbQuery.Read(this, "SELECT SUM(LeaveHours) AS Hours FROM CalendarEmployee WHERE EmployeeId=@EmployeeId AND DayTypeID=@DayTypeId AND Status=@Approved AND CalendarDate>=@Today",
                r => r.Get<decimal>("Hours"), "@EmployeeId", employee.Id, "@DayTypeId", dayType.Id, "@Approved", (byte)EmployeeLeaveRequestApprovalStatus.Approved, "@Today", DateTime.Today).FirstOrDefault();
        }
    }
}
