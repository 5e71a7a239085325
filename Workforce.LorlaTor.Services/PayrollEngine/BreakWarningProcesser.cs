using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// Checks a shift's breaks against the break time setup of its employee type: break N of the
    /// setup is due once MinutesWorked minutes are worked, counted from the start of the shift
    /// (IsFromStartOfDay) or from the end of the break before, and lasts Entitlement minutes. It
    /// also marks the breaks the setup pays (IsPaid).
    /// </summary>
    public class BreakWarningProcesser
    {
        private readonly BreakTimeSetupDbManager m_manager;
        private readonly Dictionary<Guid, BreakTimeSetup> m_setups = new Dictionary<Guid, BreakTimeSetup>();

        public BreakWarningProcesser(BreakTimeSetupDbManager manager)
        {
            m_manager = manager;
        }

        public void Process(PayrollDetail detail)
        {
            BreakTimeSetup setup;
            if (!m_setups.TryGetValue(detail.EmployeeTypeId, out setup))
            {
                setup = m_manager.RetrieveForEmployeeType(detail.EmployeeTypeId);
                m_setups[detail.EmployeeTypeId] = setup;
            }
            if (setup == null || setup.Details == null || !detail.IsValid) return;

            RosterTimeSpan clock = detail.Times.Clock;
            List<RosterTimeSpan> breaks = new[] { detail.Break1, detail.Break2, detail.Break3 }.ToList();
            DateTime from = clock.Start;
            foreach (BreakTimeSetupDetail rule in setup.Details.Where(o => o.IsEnabled && o.BreakNumber >= 1 && o.BreakNumber <= 3).OrderBy(o => o.BreakNumber))
            {
                RosterTimeSpan taken = breaks[rule.BreakNumber - 1];
                if (rule.IsFromStartOfDay) from = clock.Start;
                DateTime due = from.AddMinutes(rule.MinutesWorked);
                if (taken != null && taken.IsValid)
                {
                    taken.IsPaid = rule.IsPaid;
                    if (taken.Start > due)
                        detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} starts after {1} minutes worked", rule.BreakNumber, rule.MinutesWorked)));
                    if (taken.Duration.TotalMinutes < rule.Entitlement)
                        detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} is shorter than {1} minutes", rule.BreakNumber, rule.Entitlement)));
                    from = taken.End;
                }
                else if (clock.End > due)
                {
                    detail.Warnings.Add(new PayrollWarning(detail, string.Format("Break {0} of {1} minutes is due after {2} minutes worked", rule.BreakNumber, rule.Entitlement, rule.MinutesWorked)));
                }
            }
        }
    }
}
