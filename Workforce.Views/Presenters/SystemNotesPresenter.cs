/*
 * Computes the payroll engine's warnings for one roster and lists them in a view, without writing
 * anything. Display retrieves the roster, has Warnings cost it, then refills the view and shows
 * it. Warnings builds a PayrollContainer that spans the site's whole roster cycle ending on the
 * roster's weekending, and has the preprocessor load it. It runs the shift engine over every
 * loaded employee and keeps only the warnings of this roster's details. The injected configuration
 * is used only when it is a WorkforceDatabaseConfiguration; otherwise one is loaded for the group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The roster editor's warnings: the payroll engine's warnings (PayrollWarning) of a roster's
    /// saved shifts, costed as the editor costs them (by actual times once completed), listed.
    /// Nothing is written.
    /// </summary>
    public class SystemNotesPresenter : IDisposable
    {
        private readonly IRosterWarningsView m_view;
        private readonly IRosterManager m_rosterManager;
        private readonly IConfiguration m_configuration;

        public SystemNotesPresenter(IRosterWarningsView view, IRosterManager rosterManager, IConfiguration configuration)
        {
            m_view = view;
            m_rosterManager = rosterManager;
            m_configuration = configuration;
        }

        public void Display(Guid groupId, Guid rosterId)
        {
            // The warnings are a finished list before the view is touched, so a failure while
            // costing leaves the view's current contents as they are.
            IEnumerable<PayrollWarning> warnings = Warnings(groupId, m_rosterManager.Retrieve(rosterId));
            // The finally makes sure EndUpdate always pairs with BeginUpdate, even if adding a
            // warning throws.
            m_view.BeginUpdate();
            try
            {
                m_view.Clear();
                foreach (PayrollWarning warning in warnings)
                    m_view.AddWarning(warning);
            }
            finally
            {
                m_view.EndUpdate();
            }
            m_view.Display();
        }

        /// <summary>
        /// The warnings of the roster's shifts, by date: the site's roster cycle is loaded and each
        /// employee's shifts costed through the engine, as RosterCalculator does.
        /// </summary>
        public IEnumerable<PayrollWarning> Warnings(Guid groupId, Roster roster)
        {
            string cs = BaseDBManager.GlobalConnectionString;
            // Any other IConfiguration implementation is ignored, and the group's settings are
            // read from the database instead.
            WorkforceDatabaseConfiguration configuration = m_configuration as WorkforceDatabaseConfiguration;
            if (configuration == null)
            {
                configuration = new WorkforceDatabaseConfiguration(cs, groupId);
                configuration.Load();
            }
            RosterCycle cycle = (RosterCycle)configuration.GetInt(SiteSettingConfigSwitches.RosterCycleId, 0);
            // Fortnightly gives 2 weeks and Monthly gives 4; any other value, including the
            // default 0, gives 1. For example, a fortnightly roster ending Sunday the 14th gives
            // Weekstarting 14 + 1 - 14 = the 1st, which is 14 days inclusive.
            int weeks = cycle == RosterCycle.Fortnightly ? 2 : cycle == RosterCycle.Monthly ? 4 : 1;
            PayrollContainer container = new PayrollContainer
            {
                CostType = roster.RosterStatus == RosterStatus.Completed ? CostType.Actual : CostType.Schedule,
                GroupId = groupId,
                SiteId = roster.Area.SiteId,
                Weekending = roster.Weekending.Date,
                Weekstarting = roster.Weekending.Date.AddDays(1 - 7 * weeks)
            };
            // This one RosterDbManager is shared by the preprocessor and the engine.
            RosterDbManager rosterManager = new RosterDbManager();
            AreaDbManager areaManager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            new PayrollPreprocesser(cs, new CalendarDbManager(cs), new SiteTargetDbReader(cs), new EmployeeDbManager(cs), rosterManager,
                new WorkingHoursDbManager(cs), new PenaltyDbManager(cs), configuration, new EmployeeAvailabilityDbManager(cs), new WageRateDbManager(cs),
                new EmployeeTypeDbManager(cs, new WageRateDbManager(cs)), new SecurityUserDbManager(cs), new LeaveEntitlementDbManager(cs)).Prepare(container, new[] { roster.Area.SiteId });
            ShiftPayrollEngine engine = new ShiftPayrollEngine(configuration, new BreakWarningProcesser(new BreakTimeSetupDbManager(cs)), new ShiftBreakWarningProcessor(),
                areaManager, rosterManager, new PayrollActivityDbManager(cs, new NoteDbManager(cs)));
            foreach (PayrollEmployee employee in container.Employees)
                engine.Calculate(employee);
            // The container holds the whole site over the whole cycle, so details of other rosters
            // are dropped here; ToList fixes the result so later enumeration does not query again.
            return container.Details.Where(o => o.RosterId == roster.Id).SelectMany(o => o.Warnings).ToList();
        }

        public void Dispose()
        {
            // Disposing the presenter also disposes the view it was given.
            m_view.Dispose();
        }
    }
}
