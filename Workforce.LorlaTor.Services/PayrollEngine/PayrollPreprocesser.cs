using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Loads what the engine costs: the shifts of the sites in the container's weeks, each with
    /// its employee, employee type and classification (scheduled or actual, by the container's
    /// cost type), the classification's hourly rate, the employee type's penalties and the
    /// employee's public holidays.
    /// </summary>
    public class PayrollPreprocesser
    {
        private readonly string m_connectionString;
        private readonly CalendarDbManager m_calendarManager;
        private readonly IEmployeeManager m_employeeManager;
        private readonly PenaltyDbManager m_penaltyManager;
        private readonly WageRateDbManager m_wageRateManager;
        private readonly WorkforceDatabaseConfiguration m_configuration;
        private readonly Dictionary<Guid, decimal> m_rates = new Dictionary<Guid, decimal>();
        private readonly Dictionary<Guid, List<Penalty>> m_penalties = new Dictionary<Guid, List<Penalty>>();

        public PayrollPreprocesser(string connectionString, CalendarDbManager calendarManager, SiteTargetDbReader siteTargetReader, IEmployeeManager employeeManager,
            IRosterManager rosterManager, WorkingHoursDbManager workingHoursManager, PenaltyDbManager penaltyManager, WorkforceDatabaseConfiguration configuration,
            EmployeeAvailabilityDbManager employeeAvailabilityManager, WageRateDbManager wageRateManager, EmployeeTypeDbManager employeeTypeManager,
            SecurityUserDbManager securityUserManager, LeaveEntitlementDbManager leaveEntitlementManager)
        {
            m_connectionString = connectionString;
            m_calendarManager = calendarManager;
            m_employeeManager = employeeManager;
            m_penaltyManager = penaltyManager;
            m_wageRateManager = wageRateManager;
            m_configuration = configuration;
        }

        /// <summary>
        /// Adds to the container the shifts of the sites from its Weekstarting to its Weekending.
        /// </summary>
        public void Prepare(PayrollContainer container, IEnumerable<Guid> siteIds)
        {
            RosterDetailDbManager details = new RosterDetailDbManager(m_connectionString);
            Dictionary<Guid, Employee> employees = new Dictionary<Guid, Employee>();
            bool actual = container.CostType == CostType.Actual;
            foreach (RosterDetail rd in siteIds.Distinct().SelectMany(o => details.RetrieveRosterDetail(o, container.Weekstarting, container.Weekending)))
            {
                Employee employee = null;
                Guid employeeId = rd.Employee == null ? Guid.Empty : rd.Employee.Id;
                if (employeeId != Guid.Empty && !employees.TryGetValue(employeeId, out employee))
                {
                    employee = m_employeeManager.Retrieve(employeeId) ?? rd.Employee;
                    employees.Add(employeeId, employee);
                }
                PayrollEmployee payrollEmployee = container.GetEmployee(employee);
                bool isNew = payrollEmployee.PayrollDates.Count == 0;
                PayrollDate date = payrollEmployee.GetDate(rd.RosterDetailDate);

                Guid typeId = actual && rd.ActualEmployeeTypeId != Guid.Empty ? rd.ActualEmployeeTypeId : rd.ScheduledEmployeeTypeId;
                Guid classificationId = actual && rd.ActualClassificationCodeId != Guid.Empty ? rd.ActualClassificationCodeId : rd.ScheduledClassificationCodeId;
                PayrollDetail detail = new PayrollDetail
                {
                    RosterDetailId = rd.Id,
                    RosterId = rd.RosterId,
                    Area = rd.Area,
                    RosterDetailDate = rd.RosterDetailDate.Date,
                    CostType = container.CostType,
                    EmployeeTypeId = typeId,
                    WageClassificationId = classificationId,
                    DutyCode = actual && rd.ActualDutyCode != null && rd.ActualDutyCode.Id != Guid.Empty ? rd.ActualDutyCode : rd.ScheduledDutyCode,
                    Scheduled = rd.Scheduled ?? new RosterDateTime(),
                    Actual = rd.Actual ?? new RosterDateTime(),
                    IsApproved = rd.IsApproved,
                    UntilRequired = rd.UntilRequired,
                    AuctionId = rd.AuctionId,
                    IsRostered = true,
                    BaseHourlyRate = Rate(classificationId)
                };
                detail.Penalties.AddRange(Penalties(typeId));
                date.Add(detail);

                if (isNew && employee != null)
                {
                    foreach (DateTime holiday in m_calendarManager.RetrievePublicHolidays(employee.Id, container.Weekstarting, container.Weekending))
                        payrollEmployee.GetDate(holiday).IsPublicHoliday = true;
                }
            }
        }

        private decimal Rate(Guid classificationId)
        {
            decimal rate;
            if (!m_rates.TryGetValue(classificationId, out rate))
            {
                WageClassification classification = classificationId == Guid.Empty ? null : m_wageRateManager.RetrieveClassification(classificationId);
                rate = classification == null ? 0m : classification.Rate;
                m_rates.Add(classificationId, rate);
            }
            return rate;
        }

        private List<Penalty> Penalties(Guid employeeTypeId)
        {
            List<Penalty> penalties;
            if (!m_penalties.TryGetValue(employeeTypeId, out penalties))
            {
                penalties = employeeTypeId == Guid.Empty ? new List<Penalty>() : m_penaltyManager.RetrieveForEmployeeType(employeeTypeId);
                m_penalties.Add(employeeTypeId, penalties);
            }
            return penalties;
        }
    }
}
