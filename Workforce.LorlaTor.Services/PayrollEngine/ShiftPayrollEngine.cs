using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Core.Penalties;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Costs an employee's shifts: each shift's paid hours (clock time less unpaid breaks) at its
    /// classification's hourly rate, then the penalties of its employee type that apply on its
    /// weekday (Penalty.DaysToApply), as their editors set them:
    /// <list type="bullet">
    /// <item>Overtime: the hours of the day past F1 (normal hours); the first F3 of them (0: all)
    /// at loading F2, the rest at loading F4; a loading is a percentage of the hourly rate, or
    /// dollars an hour when F5 is 1.</item>
    /// <item>MinimumHoursPerShift: a shift shorter than F1 hours (the day's first engagement) or F3
    /// hours (a later one) is paid the hours it lacks at the hourly rate.</item>
    /// <item>GeneralAllowance: F2 dollars per shift (F1 0), per hour or part thereof (1), per day (2)
    /// or per week (3).</item>
    /// <item>HoursPerWeek: the hours of the week from F1 to F3 (0: no end) at F6 percent loading.</item>
    /// <item>BreakTime: once more than F1 hours are worked without a break, F2 dollars per hour or
    /// part thereof (F3 0), F2 percent of the hourly rate per hour or part thereof (1) or a fixed
    /// F2 (2), for F4 minutes (0: until the break or the end of the shift).</item>
    /// <item>SpecialTime: the hours worked from F3 to F4 (times of day, HHmm) at F2 dollars an hour.</item>
    /// <item>AppliedShiftLoading: a shift that ends from F3 to F4 (HHmm; both 0: any time) has F2
    /// percent loading on its hours; not with special time on the same shift unless the site's
    /// AppliedShiftLoadingPaidWithSpecialTime is set.</item>
    /// </list>
    /// A deduction's amount is negative. Break warnings come from the break processors.
    /// </summary>
    public class ShiftPayrollEngine
    {
        private readonly WorkforceDatabaseConfiguration m_configuration;
        private readonly BreakWarningProcesser m_breakWarningProcesser;
        private readonly ShiftBreakWarningProcessor m_shiftBreakWarningProcessor;

        public ShiftPayrollEngine(WorkforceDatabaseConfiguration configuration, BreakWarningProcesser breakWarningProcesser, ShiftBreakWarningProcessor shiftBreakWarningProcessor,
            IAreaManager areaManager, IRosterManager rosterManager, IPayrollActivityManager payrollActivityManager)
        {
            m_configuration = configuration;
            m_breakWarningProcesser = breakWarningProcesser;
            m_shiftBreakWarningProcessor = shiftBreakWarningProcessor;
        }

        /// <summary>
        /// Recalculates the pay lines and warnings of every rostered shift of the employee, in time
        /// order; weeks end on the container's Weekending.
        /// </summary>
        public void Calculate(PayrollEmployee employee)
        {
            int minimumBreak = m_configuration.GetInt(SiteSettingConfigSwitches.MinimumBreakMinutes, 0);
            int maximumBreak = m_configuration.GetInt(SiteSettingConfigSwitches.MaximumBreakMinutes, 0);
            bool warnPenalties = m_configuration.GetBoolean(SiteSettingConfigSwitches.WarningsEmployeeRosteredInPenalty, false);
            bool loadingWithSpecialTime = m_configuration.GetBoolean(SiteSettingConfigSwitches.AppliedShiftLoadingPaidWithSpecialTime, false);
            Dictionary<DateTime, decimal> dayHours = new Dictionary<DateTime, decimal>();
            Dictionary<DateTime, decimal> weekHours = new Dictionary<DateTime, decimal>();
            HashSet<string> paid = new HashSet<string>();

            foreach (PayrollDetail detail in employee.PayrollDates.SelectMany(o => o.Summary).Where(o => o.IsRostered).OrderBy(o => o.StartTime).ToList())
            {
                detail.Payroll.Clear();
                detail.Warnings.Clear();
                if (!detail.IsValid) continue;
                m_breakWarningProcesser.Process(detail);
                m_shiftBreakWarningProcessor.Process(detail, minimumBreak, maximumBreak);

                DateTime day = detail.RosterDetailDate;
                DateTime week = WeekOf(employee.Container, day);
                decimal hours = detail.TotalHours;
                decimal dayBefore = Get(dayHours, day);
                decimal weekBefore = Get(weekHours, week);
                dayHours[day] = dayBefore + hours;
                weekHours[week] = weekBefore + hours;
                decimal rate = detail.BaseHourlyRate;
                RosterTimeSpan clock = detail.Times.Clock;

                Add(detail, null, "Ordinary hours", clock.Start, clock.End, hours, rate);
                foreach (Penalty p in detail.Penalties.Where(o => (o.DaysToApply & (1 << (int)day.DayOfWeek)) != 0))
                {
                    switch (p.PenaltyType == null ? PenaltyClassification.None : p.PenaltyType.Classification)
                    {
                        case PenaltyClassification.Overtime:
                            if (p.Field1 <= 0) break;
                            decimal overtime = Math.Max(0m, dayBefore + hours - Math.Max(p.Field1, dayBefore));
                            decimal first = p.Field3 > 0 ? Math.Min(overtime, p.Field3) : overtime;
                            Add(detail, p, p.Description, clock.Start, clock.End, first, Loading((decimal)p.Field2, p.Field5, rate));
                            Add(detail, p, p.Description, clock.Start, clock.End, overtime - first, Loading(p.Field4, p.Field5, rate));
                            break;
                        case PenaltyClassification.MinimumHoursPerShift:
                            decimal minimum = dayBefore == 0 ? p.Field1 : p.Field3;
                            Add(detail, p, p.Description, clock.Start, clock.End, minimum - hours, rate);
                            break;
                        case PenaltyClassification.GeneralAllowance:
                            int period = (int)p.Field1;
                            if (period == 1)
                                Add(detail, p, p.Description, clock.Start, clock.End, Math.Ceiling(hours), (decimal)p.Field2);
                            else if (period == 0 || paid.Add(p.Id + "/" + (period == 2 ? day : week)))
                                Add(detail, p, p.Description, clock.Start, clock.End, 1m, (decimal)p.Field2);
                            break;
                        case PenaltyClassification.HoursPerWeek:
                            decimal to = p.Field3 > 0 ? p.Field3 : decimal.MaxValue;
                            decimal inBand = Math.Min(weekBefore + hours, to) - Math.Max(weekBefore, p.Field1);
                            Add(detail, p, p.Description, clock.Start, clock.End, inBand, rate * p.Field6 / 100m);
                            break;
                        case PenaltyClassification.BreakTime:
                            BreakTime(detail, p, rate);
                            break;
                        case PenaltyClassification.SpecialTime:
                            RosterTimeSpan special = new RosterTimeSpan((int)p.Field3, (int)p.Field4, day);
                            decimal specialHours = WorkedWithin(detail, special) + WorkedWithin(detail, new RosterTimeSpan(special.Start.AddDays(1), special.End.AddDays(1)));
                            Add(detail, p, p.Description, special.Start, special.End, specialHours, (decimal)p.Field2);
                            break;
                        case PenaltyClassification.AppliedShiftLoading:
                            if (!loadingWithSpecialTime && detail.Payroll.Any(o => o.PenaltyId != Guid.Empty && detail.Penalties.Any(s => s.Id == o.PenaltyId && s.PenaltyType.Classification == PenaltyClassification.SpecialTime)))
                                break;
                            if (p.Field3 == 0 && p.Field4 == 0 || EndsWithin(clock.End, (int)p.Field3, (int)p.Field4))
                                Add(detail, p, p.Description, clock.Start, clock.End, hours, rate * (decimal)p.Field2 / 100m);
                            break;
                    }
                }
                if (warnPenalties)
                {
                    foreach (string description in detail.Payroll.Where(o => o.PenaltyId != Guid.Empty).Select(o => o.Description).Distinct())
                        detail.Warnings.Add(new PayrollWarning(detail, "Penalty applies: " + description));
                }
            }
        }

        /// <summary>
        /// The week ending (the container's Weekending less whole weeks) that holds the day.
        /// </summary>
        internal static DateTime WeekOf(PayrollContainer container, DateTime day)
        {
            int weeks = (int)Math.Floor((container.Weekending.Date - day.Date).TotalDays / 7);
            return container.Weekending.Date.AddDays(-7 * weeks);
        }

        private static decimal Get(Dictionary<DateTime, decimal> hours, DateTime key)
        {
            decimal value;
            return hours.TryGetValue(key, out value) ? value : 0m;
        }

        private static decimal Loading(decimal loading, decimal isFixed, decimal rate)
        {
            return isFixed == 1 ? loading : rate * loading / 100m;
        }

        /// <summary>
        /// Once a stretch worked without a break passes F1 hours, the allowance is paid for F4
        /// minutes (or until the stretch ends).
        /// </summary>
        private static void BreakTime(PayrollDetail detail, Penalty p, decimal rate)
        {
            RosterTimeSpan clock = detail.Times.Clock;
            DateTime from = clock.Start;
            foreach (RosterTimeSpan stop in new[] { detail.Break1, detail.Break2, detail.Break3 }.Where(o => o != null && o.IsValid && o.Between(clock)).OrderBy(o => o.Start)
                .Concat(new[] { new RosterTimeSpan(clock.End, clock.End) }))
            {
                DateTime applies = from.AddMinutes((double)(p.Field1 * 60m));
                if (stop.Start > applies)
                {
                    DateTime until = p.Field4 > 0 && applies.AddMinutes((double)p.Field4) < stop.Start ? applies.AddMinutes((double)p.Field4) : stop.Start;
                    decimal units = Math.Ceiling((decimal)(until - applies).TotalHours);
                    if (p.Field3 == 0) Add(detail, p, p.Description, applies, until, units, (decimal)p.Field2);
                    else if (p.Field3 == 1) Add(detail, p, p.Description, applies, until, units, rate * (decimal)p.Field2 / 100m);
                    else Add(detail, p, p.Description, applies, until, 1m, (decimal)p.Field2);
                }
                if (stop.End > from) from = stop.End;
            }
        }

        /// <summary>
        /// The paid hours of the shift within the span.
        /// </summary>
        private static decimal WorkedWithin(PayrollDetail detail, RosterTimeSpan span)
        {
            double minutes = PayrollDetail.Overlap(detail.Times.Clock, span).TotalMinutes;
            foreach (RosterTimeSpan b in new[] { detail.Break1, detail.Break2, detail.Break3 }.Where(o => o != null && o.IsValid && !o.IsPaid))
                minutes -= PayrollDetail.Overlap(PayrollDetail.OverlapSpan(detail.Times.Clock, span), b).TotalMinutes;
            return (decimal)Math.Max(0, minutes) / 60m;
        }

        /// <summary>
        /// Whether the time of day of the end lies from start to end (HHmm; the range may pass
        /// midnight).
        /// </summary>
        private static bool EndsWithin(DateTime end, int start, int finish)
        {
            int time = DateUtilities.DecodeTime(end);
            return start <= finish ? time >= start && time <= finish : time >= start || time <= finish;
        }

        private static void Add(PayrollDetail detail, Penalty penalty, string description, DateTime from, DateTime to, decimal units, decimal rate)
        {
            if (units <= 0 || rate == 0) return;
            decimal amount = Math.Round(units * rate, 2);
            detail.Payroll.Add(new PayrollActivity
            {
                RosterDetailId = detail.RosterDetailId,
                EmployeeId = detail.PayrollDate.PayrollEmployee.Employee == null ? Guid.Empty : detail.PayrollDate.PayrollEmployee.Employee.Id,
                PenaltyId = penalty == null ? Guid.Empty : penalty.Id,
                IsActual = detail.CostType == CostType.Actual,
                Description = description,
                ApplicableFrom = from,
                ApplicableTo = to,
                PayItemUnits = Math.Round(units, 4),
                PayItemRate = Math.Round(rate, 4),
                PayItemAmount = penalty != null && penalty.IsDeduction ? -amount : amount
            });
        }
    }
}
