/*
 * Costs a roster cycle and stores the results. CalculateContainer builds a container covering one
 * to four weeks that end on the week ending. It then has the preprocesser load the shifts, swaps
 * each shift's Area for the full area record and runs the engine for each employee. Finally, it
 * writes each rostered shift's payroll lines in a single transaction. RecalculateCosts takes a
 * container that has already been calculated and spreads each shift's cost over clock hours, by
 * area and employee, one week at a time. Both write steps skip any week whose WeeklyStatus code is
 * not zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Costs a group's (or one site's) roster cycle ending on a week ending: loads its shifts,
    /// has the engine cost each employee's shifts and writes their pay lines (PayrollActivity);
    /// RecalculateCosts spreads the costs over the hours worked (AreaHourlyWages). A week whose
    /// WeeklyStatus is finalised is costed but not written.
    /// </summary>
    public class RosterCalculator
    {
        private readonly IAreaManager m_areaManager;
        private readonly AreaHourlyWagesDbManager m_areaHourlyWagesManager;
        private readonly WeeklyStatusDbManager m_weeklyStatusManager;
        private readonly PayrollActivityDbManager m_payrollActivityManager;
        private readonly PayrollPreprocesser m_preprocesser;
        private readonly ShiftPayrollEngine m_engine;
        private readonly WorkforceDatabaseConfiguration m_configuration;

        public RosterCalculator(IRosterManager rosterManager, SiteTargetDbReader siteTargetReader, IAreaManager areaManager, AreaHourlyWagesDbManager areaHourlyWagesManager,
            WeeklyStatusDbManager weeklyStatusManager, PayrollActivityDbManager payrollActivityManager, PayrollPreprocesser preprocesser, ShiftPayrollEngine engine,
            WorkforceDatabaseConfiguration configuration)
        {
            m_areaManager = areaManager;
            m_areaHourlyWagesManager = areaHourlyWagesManager;
            m_weeklyStatusManager = weeklyStatusManager;
            m_payrollActivityManager = payrollActivityManager;
            m_preprocesser = preprocesser;
            m_engine = engine;
            m_configuration = configuration;
        }

        /// <summary>
        /// Costs the roster cycle (RosterCycleId: one, two or four weeks) that ends on the week
        /// ending, for the site, or for every site of the group when siteId is Guid.Empty.
        /// </summary>
        public PayrollContainer CalculateContainer(Guid userId, DateTime weekending, Guid groupId, CostType costType, Guid siteId)
        {
            // A missing setting reads as 0. Any value other than Fortnightly or Monthly is costed
            // as a single week.
            RosterCycle cycle = (RosterCycle)m_configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            int weeks = cycle == RosterCycle.Fortnightly ? 2 : cycle == RosterCycle.Monthly ? 4 : 1;
            // Both ends of the range are inclusive. For a fortnight ending on the 14th, AddDays(1
            // - 14) gives the 1st.
            PayrollContainer container = new PayrollContainer
            {
                CostType = costType,
                GroupId = groupId,
                SiteId = siteId,
                Weekending = weekending.Date,
                Weekstarting = weekending.Date.AddDays(1 - 7 * weeks)
            };
            IEnumerable<Guid> sites = siteId != Guid.Empty ? new[] { siteId } : m_areaManager.RetrieveSiteList(groupId).Select(o => o.Id);
            m_preprocesser.Prepare(container, sites);

            // Each area is read once per id and shared by every detail with that id. If the lookup
            // returns null, the detail keeps its own area.
            Dictionary<Guid, Area> areas = new Dictionary<Guid, Area>();
            foreach (PayrollDetail detail in container.Details.Where(o => o.Area != null))
            {
                Area area;
                if (!areas.TryGetValue(detail.Area.Id, out area))
                {
                    area = m_areaManager.Retrieve(detail.Area.Id) ?? detail.Area;
                    areas.Add(detail.Area.Id, area);
                }
                detail.Area = area;
            }

            foreach (PayrollEmployee employee in container.Employees)
                m_engine.Calculate(employee);

            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                // Only rostered shifts are written, and a shift is skipped if its own week, found
                // through WeekOf, is finalised. All the replacements commit together or not at
                // all.
                foreach (PayrollDetail detail in container.Details.Where(o => o.IsRostered && !IsFinalised(groupId, ShiftPayrollEngine.WeekOf(container, o.RosterDetailDate))))
                    m_payrollActivityManager.Replace(detail.RosterDetailId, costType == CostType.Actual, detail.Payroll);
                scope.Complete();
            }
            return container;
        }

        /// <summary>
        /// Works the same as the other overload; only the order of siteId and costType differs.
        /// </summary>
        public PayrollContainer CalculateContainer(Guid userId, DateTime weekending, Guid groupId, Guid siteId, CostType costType)
        {
            return CalculateContainer(userId, weekending, groupId, costType, siteId);
        }

        /// <summary>
        /// Writes each week's wages by area, employee and hour (AreaHourlyWages): each shift's cost
        /// spread over its paid minutes.
        /// </summary>
        public void RecalculateCosts(PayrollContainer container)
        {
            bool actuals = container.CostType == CostType.Actual;
            // Steps back seven days at a time while still after Weekstarting. A two-week container
            // starting on the 1st therefore visits the 14th and the 7th.
            for (DateTime week = container.Weekending; week > container.Weekstarting; week = week.AddDays(-7))
            {
                if (IsFinalised(container.GroupId, week)) continue;
                Dictionary<Tuple<Guid, Guid, DateTime>, decimal> wages = new Dictionary<Tuple<Guid, Guid, DateTime>, decimal>();
                foreach (PayrollDetail detail in container.Details.Where(o => ShiftPayrollEngine.WeekOf(container, o.RosterDetailDate) == week && o.IsValid && o.Area != null && o.PayrollDate.PayrollEmployee.Employee != null))
                {
                    decimal paidMinutes = detail.TotalHours * 60m;
                    // Shifts with no paid time are skipped, which also prevents dividing by zero
                    // further down.
                    if (paidMinutes <= 0) continue;
                    RosterTimeSpan clock = detail.Times.Clock;
                    // Starts at the whole hour that contains the clock start (9:40 starts at 9:00)
                    // and moves one hour at a time until the clock end.
                    for (DateTime hour = clock.Start.Date.AddHours(clock.Start.Hour); hour < clock.End; hour = hour.AddHours(1))
                    {
                        // This detail covers only the part of the shift inside this hour, carries
                        // the shift's breaks, and measures that hour's paid minutes through the
                        // same TotalHours property.
                        PayrollDetail hourOnly = new PayrollDetail { CostType = detail.CostType };
                        RosterDateTime times = hourOnly.Times;
                        times.Clock = PayrollDetail.OverlapSpan(clock, new RosterTimeSpan(hour, hour.AddHours(1)));
                        times.Break1 = detail.Break1;
                        times.Break2 = detail.Break2;
                        times.Break3 = detail.Break3;
                        decimal minutes = hourOnly.TotalHours * 60m;
                        if (minutes <= 0) continue;
                        var key = Tuple.Create(detail.Area.Id, detail.PayrollDate.PayrollEmployee.Employee.Id, hour);
                        decimal total;
                        wages.TryGetValue(key, out total);
                        // Each hour gets a share of the cost in proportion to its paid minutes. A
                        // 120 shift with 240 paid minutes gives 30 for a full hour. Shares add up
                        // when the same area, employee and hour come up again.
                        wages[key] = total + detail.TotalCost * minutes / paidMinutes;
                    }
                }
                // Rounding happens once per hour after all shares are summed.
                m_areaHourlyWagesManager.Replace(container.GroupId, container.SiteId, week, actuals, wages.Select(o => new AreaHourlyWages
                {
                    Weekending = week,
                    GroupId = container.GroupId,
                    AreaId = o.Key.Item1,
                    EmployeeId = o.Key.Item2,
                    DateHour = o.Key.Item3,
                    IsActual = actuals,
                    TotalWages = Math.Round(o.Value, 2)
                }).ToList());
            }
        }

        private bool IsFinalised(Guid groupId, DateTime weekending)
        {
            WeeklyStatus status = m_weeklyStatusManager.Retrieve(weekending, groupId);
            // Any non-zero status code counts as finalised, and a week with no row counts as open.
            return status != null && status.WeeklyStatusCode != 0;
        }

    }
}
