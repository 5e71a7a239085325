/*
 * Fills a PayrollContainer with the shifts to be costed. For each site, it reads the roster
 * details in the container's date range and resolves each shift's employee, employee type and wage
 * classification. It then attaches the classification's hourly rate and the type's penalties. The
 * scheduled values are used unless the container costs actuals and the actual value is set. Once
 * all shifts are in, public holidays and employee calendar days are applied to the dates.
 */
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
        /// <summary>
        /// Hourly rates by classification, cached for the lifetime of the instance and never
        /// cleared, so a rate changed in the database after its first lookup is not seen.
        /// </summary>
        private readonly Dictionary<Guid, decimal> m_rates = new Dictionary<Guid, decimal>();
        /// <summary>
        /// Penalty lists by employee type. Every detail of a type receives the same Penalty
        /// objects.
        /// </summary>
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
        }

        /// <summary>
        /// Adds to the container the shifts of the sites from its Weekstarting to its Weekending.
        /// </summary>
        public void Prepare(PayrollContainer container, IEnumerable<Guid> siteIds)
        {
            RosterDetailDbManager details = new RosterDetailDbManager(m_connectionString);
            // This employee cache lasts for one call only, so each employee is read once however
            // many shifts they have.
            Dictionary<Guid, Employee> employees = new Dictionary<Guid, Employee>();
            bool actual = container.CostType == CostType.Actual;
            // Distinct prevents a repeated site id from loading its shifts twice.
            foreach (RosterDetail rd in siteIds.Distinct().SelectMany(o => details.RetrieveRosterDetail(o, container.Weekstarting, container.Weekending)))
            {
                Employee employee = null;
                Guid employeeId = rd.Employee == null ? Guid.Empty : rd.Employee.Id;
                // A shift with no employee skips the lookup and is passed to GetEmployee with a
                // null employee.
                if (employeeId != Guid.Empty && !employees.TryGetValue(employeeId, out employee))
                {
                    // If the full record cannot be read, the roster's own Employee object is used,
                    // and the shift is still added.
                    employee = m_employeeManager.Retrieve(employeeId) ?? rd.Employee;
                    employees.Add(employeeId, employee);
                }
                PayrollEmployee payrollEmployee = container.GetEmployee(employee);
                PayrollDate date = payrollEmployee.GetDate(rd.RosterDetailDate);

                // When costing actuals, the actual type, classification and duty code each replace
                // the scheduled one only when their id is set. For example, an actual
                // classification of Guid.Empty keeps the scheduled classification and therefore
                // its rate.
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
                // Penalties follow the chosen employee type, while the rate follows the chosen
                // classification.
                detail.Penalties.AddRange(Penalties(typeId));
                date.Add(detail);
            }
            // Day types are set last, because calendar days apply only to dates the shifts have
            // already created.
            SetDayTypes(container);
        }

        /// <summary>
        /// Each employee's public holidays (open shifts: the group calendar's) and calendar days:
        /// the dates' IsPublicHoliday, StandardDayType (highlighted for a holiday or leave) and
        /// Notes (the holiday's description, the day's comments).
        /// </summary>
        private void SetDayTypes(PayrollContainer container)
        {
            // Calendar entries are read once for the whole group and range, then grouped by
            // employee id. An employee with no entries gets an empty group from the lookup.
            ILookup<Guid, CalendarEmployee> calendars = m_calendarManager.RetrieveEmployeeCalendars(container.GroupId, container.Weekstarting, container.Weekending)
                .ToLookup(o => o.Employee.Id);
            foreach (PayrollEmployee payrollEmployee in container.Employees)
            {
                Guid employeeId = payrollEmployee.Employee == null ? Guid.Empty : payrollEmployee.Employee.Id;
                // Holidays are applied before calendar days, so the calendar step can see
                // IsPublicHoliday and append its comments to the holiday's note.
                foreach (CalendarPublic holiday in m_calendarManager.RetrievePublicHolidayList(employeeId, container.Weekstarting, container.Weekending))
                {
                    PayrollDate date = payrollEmployee.GetDate(holiday.CalendarDate);
                    date.IsPublicHoliday = true;
                    date.StandardDayType = new DayType { Description = holiday.Description, IsHighlightedInRoster = true };
                    date.Notes = holiday.Description;
                }
                // Calendar days that fall on a date the employee does not already have are
                // ignored.
                foreach (CalendarEmployee day in calendars[employeeId].Where(o => payrollEmployee.PayrollDates.Any(d => d.CalendarDate == o.CalendarDate.Date)))
                {
                    PayrollDate date = payrollEmployee.GetDate(day.CalendarDate);
                    DayType dayType = day.NotAvailable.DayType;
                    // A day type with Id 0 is skipped, which leaves any holiday day type in place.
                    // Otherwise the calendar's type replaces it, and that DayType object is
                    // modified in place.
                    if (dayType.Id != 0)
                    {
                        dayType.IsHighlightedInRoster = dayType.IsLeave || date.IsPublicHoliday;
                        date.StandardDayType = dayType;
                    }
                    if (!string.IsNullOrEmpty(day.UserComments))
                        date.Notes = string.IsNullOrEmpty(date.Notes) ? day.UserComments : date.Notes + Environment.NewLine + day.UserComments;
                }
            }
        }

        private decimal Rate(Guid classificationId)
        {
            decimal rate;
            // A missing classification, or Guid.Empty (which is never queried), caches a rate of
            // 0.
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
                // Guid.Empty gets an empty list without running a query.
                penalties = employeeTypeId == Guid.Empty ? new List<Penalty>() : m_penaltyManager.RetrieveForEmployeeType(employeeTypeId);
                m_penalties.Add(employeeTypeId, penalties);
            }
            return penalties;
        }
    }
}
