/*
 * Drives a wizard that creates a roster, shift or roster template and can copy shifts into it from
 * another roster. Display normalises the week, offers the roster kinds the user's rights allow and
 * the group's sites, and then runs the view. The view's Change calls fill the properties and its
 * Load calls fill its pages, all reading the same presenter state. When the view ends with true,
 * Create writes the new roster and its copied shifts in one transaction and returns its id. Copied
 * shifts are moved by whole days from the source's week onto the new roster's week.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;
using Workforce.Views.RosterCreateWizard;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Create Roster wizard: the kind of roster (rights 5 Rosters, 6 Shifts, 7 Templates), its site
    /// and area, its week (a template's standard working week), and what its shifts are copied from
    /// (nothing, a shift, a template or an existing roster, by its scheduled or actual times).
    /// </summary>
    public class RosterCreatePresenter
    {
        private const int CreateRosters = 5, CreateShifts = 6, CreateTemplates = 7;

        private readonly IRosterCreateView m_view;
        private readonly IAreaManager m_areaManager;
        private readonly IRosterManager m_rosterManager;
        private readonly IRosterDetailManager m_detailManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;

        public RosterCreatePresenter(IRosterCreateView view, IAreaManager areaManager, IRosterManager rosterManager,
            IRosterDetailManager detailManager, IConfiguration configuration, SecurityManager security)
        {
            m_view = view;
            m_areaManager = areaManager;
            m_rosterManager = rosterManager;
            m_detailManager = detailManager;
            m_configuration = configuration;
            m_security = security;
            // Defaults are week 1, a filter that spans all dates, and status Demand, which
            // IsRosterVisible treats as any status.
            StandardWorkWeek = 1;
            FilterStartDate = DateTime.MinValue;
            FilterEndDate = DateTime.MaxValue;
            FilterRosterStatus = RosterStatus.Demand;
        }

        public RosterType RosterType { get; private set; }
        public Area Site { get; private set; }
        public Area Area { get; private set; }
        public int StandardWorkWeek { get; private set; }
        public RosterSource RosterSource { get; private set; }
        public DateTime Weekending { get; private set; }
        public Roster BaseRoster { get; private set; }
        public CostType BasedOnCostType { get; private set; }
        public RosterStatus FilterRosterStatus { get; private set; }
        public DateTime FilterStartDate { get; private set; }
        public DateTime FilterEndDate { get; private set; }

        public int StandardWorkingWeeks
        {
            get { return m_configuration.GetValue<int>(SiteSettingConfigSwitches.StandardWorkingWeekCount); }
        }

        public DayOfWeek StartDayOfWeek
        {
            get { return m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek); }
        }

        /// <summary>
        /// Runs the wizard from the week of <paramref name="weekending"/>; the new roster's id, or
        /// Guid.Empty when the user cancels.
        /// </summary>
        public Guid Display(DateTime weekending)
        {
            m_view.AttachPresenter(this);
            try
            {
                // Weekending maps any date to the end of its week by the configured start day, so
                // the view always shows a normalised week.
                Weekending = DateUtilities.Weekending(weekending.Date, StartDayOfWeek);
                m_view.Weekending = Weekending;
                // Each kind is offered only when the user has its create right.
                m_view.SetRosterTypes(m_security.HasAccessTo(CreateRosters), m_security.HasAccessTo(CreateShifts), m_security.HasAccessTo(CreateTemplates));
                m_view.ClearSites();
                Guid groupId = m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
                // Only the first site is passed as selected.
                bool first = true;
                foreach (Area site in m_areaManager.RetrieveSiteList(groupId))
                {
                    m_view.AddSite(site, first);
                    first = false;
                }
                // A cancelled view returns Guid.Empty without touching storage; Create can also
                // return Guid.Empty when no area is chosen.
                return m_view.Display() ? Create() : Guid.Empty;
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        public void ChangeRosterType(RosterType rosterType)
        {
            RosterType = rosterType;
            bool isRoster = rosterType == RosterType.Roster;
            // The sources allowed per kind, in the view's argument order: the first is always
            // allowed, the second for Roster and Shift, the third for every kind but Shift, and
            // the last two only for Roster.
            m_view.SetSources(true, isRoster || rosterType == RosterType.Shift, rosterType != RosterType.Shift, isRoster, isRoster);
        }

        public void ChangeSite(Area site)
        {
            Site = site;
            // A new site drops the chosen area, since the area list is refilled for that site; a
            // null site leaves the area list empty.
            Area = null;
            m_view.ClearAreas();
            if (site == null) return;
            bool first = true;
            // Only active areas are offered, with the first one marked as selected.
            foreach (Area area in m_areaManager.RetrieveActiveAreaList(site.Id))
            {
                m_view.AddArea(area, first);
                first = false;
            }
        }

        public void ChangeArea(Area area)
        {
            Area = area;
        }

        public void ChangeStandardWorkWeek(int week)
        {
            StandardWorkWeek = week;
        }

        public void ChangeRosterSource(RosterSource source)
        {
            RosterSource = source;
            // Changing the source clears the chosen base roster, so Create never copies from a
            // roster picked under another source.
            BaseRoster = null;
        }

        public void ChangeWeekending(DateTime weekending)
        {
            // The same week normalisation as in Display.
            Weekending = DateUtilities.Weekending(weekending.Date, StartDayOfWeek);
        }

        public void ChangeBaseRoster(Roster roster)
        {
            BaseRoster = roster;
        }

        public void ChangeBasedOnCostType(CostType costType)
        {
            BasedOnCostType = costType;
        }

        public void ChangeFilterRosterStatus(RosterStatus status)
        {
            FilterRosterStatus = status;
            // Each filter change asks the view to filter again, which goes back through
            // IsRosterVisible.
            m_view.FilterExistingRosters();
        }

        public void ChangeFilterStartDate(DateTime date)
        {
            FilterStartDate = date;
            m_view.FilterExistingRosters();
        }

        public void ChangeFilterEndDate(DateTime date)
        {
            FilterEndDate = date;
            m_view.FilterExistingRosters();
        }

        /// <summary>
        /// A template or shift of the area is always shown; an existing roster when its week lies in
        /// the filter's dates and its status is the filter's (Demand: any roster).
        /// </summary>
        public bool IsRosterVisible(Roster roster)
        {
            if (roster == null) return false;
            // For other sources, LoadBaseRosters has already limited the list, so every roster is
            // shown.
            if (RosterSource != RosterSource.Existing) return true;
            // Both date bounds are inclusive, and with the default MinValue and MaxValue every
            // week passes. Example: filter status Created keeps only Created rosters, while Demand
            // or None keeps every status.
            return roster.Weekending >= FilterStartDate && roster.Weekending <= FilterEndDate
                && (FilterRosterStatus == RosterStatus.Demand || FilterRosterStatus == RosterStatus.None || roster.RosterStatus == FilterRosterStatus);
        }

        /// <summary>
        /// Fills the page that lists the area's shifts or templates (source Shift or Template).
        /// </summary>
        public void LoadBaseRosters()
        {
            bool isShifts = RosterSource == RosterSource.Shift;
            // A template with a ShiftId other than 0 is a shift: source Shift lists only those,
            // and source Template lists only templates with ShiftId 0.
            m_view.LoadBaseRosters(Area == null ? "" : Area.Description, isShifts,
                AreaRosters().Where(r => r.RosterStatus == RosterStatus.Template && (r.ShiftId != 0) == isShifts));
        }

        /// <summary>
        /// Fills the page that lists the area's rosters (source Existing).
        /// </summary>
        public void LoadExistingRosters()
        {
            // Lists everything except templates and shifts.
            m_view.LoadExistingRosters(AreaRosters().Where(r => r.RosterStatus != RosterStatus.Template));
        }

        private IEnumerable<Roster> AreaRosters()
        {
            // With no area chosen yet, the list is empty and the manager is not called.
            return Area == null ? Enumerable.Empty<Roster>() : m_rosterManager.RetrieveAreaList(Area.Id);
        }

        /// <summary>
        /// The page that sums up what Finish creates.
        /// </summary>
        public void LoadSummary()
        {
            // Example: source Template with a base named Ward A shows "Template Ward A"; source
            // New, or no base chosen, shows "New (empty)".
            string from = RosterSource == RosterSource.New || BaseRoster == null ? "New (empty)" : string.Format("{0} {1}", RosterSource, BaseRoster.Description);
            // Only a copy from an existing roster says which times are used, matching how Create
            // picks them.
            if (RosterSource == RosterSource.Existing && BaseRoster != null) from += BasedOnCostType == CostType.Actual ? " (actual times)" : " (scheduled times)";
            m_view.ShowSummary(TypeName, Area == null ? "" : Area.Description, from, Weekending, RosterType == RosterType.Roster);
        }

        private string TypeName
        {
            // Only RosterTemplate gets a spaced name; the other kinds use the enum name.
            get { return RosterType == RosterType.RosterTemplate ? "Roster Template" : RosterType.ToString(); }
        }

        /// <summary>
        /// Writes the roster and the shifts copied from the source, moved onto its week; its id.
        /// A shift or template lies in its template week of 1950.
        /// </summary>
        public Guid Create()
        {
            // Without an area nothing is written and Guid.Empty is returned, the same value as a
            // cancel.
            if (Area == null)
            {
                m_view.DisplayWarning("Choose an area.");
                return Guid.Empty;
            }
            // Only a Roster gets the chosen week and status Created. A shift or template gets the
            // template status, with ShiftId 1 for a shift. It sits in the week ending after the
            // fixed anchor date in the code, plus 7 days for each standard week after the first;
            // StandardWorkWeek 3, for example, lands 14 days later, and 0 or less counts as week
            // 1. StandardWorkingWeek is kept only for a roster template.
            Roster roster = new Roster
            {
                Id = Guid.NewGuid(),
                Area = Area,
                IsActive = true,
                StandardWorkingWeek = RosterType == RosterType.RosterTemplate ? StandardWorkWeek : 0,
                ShiftId = RosterType == RosterType.Shift ? 1 : 0,
                RosterStatus = RosterType == RosterType.Roster ? RosterStatus.Created : RosterStatus.Template,
                Weekending = RosterType == RosterType.Roster ? Weekending
                    : DateUtilities.Weekending(new DateTime(1950, 1, 1), StartDayOfWeek).AddDays(7 * (Math.Max(StandardWorkWeek, 1) - 1))
            };
            // Example: area Ward A as a Roster Template in week 2 is named "Ward A Roster Template
            // 2", while a Roster is named after its area alone.
            roster.Description = RosterType == RosterType.Roster ? Area.Description : string.Format("{0} {1} {2}", Area.Description, TypeName, StandardWorkWeek);
            // A base roster left over while the source is New is ignored.
            Roster source = RosterSource == RosterSource.New ? null : BaseRoster;
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                if (source != null) roster.BasedUponRosterId = source.Id;
                // The roster is created before its details inside the same scope, so a failure in
                // any copy rolls everything back.
                m_rosterManager.Create(roster);
                if (source != null)
                {
                    // The day offset from the source's week to the new one; copying onto a week 70
                    // days later, for example, adds 70 days to every date and time.
                    int days = (roster.Weekending - source.Weekending.Date).Days;
                    // Actual times are used only when copying an existing roster with the Actual
                    // cost type.
                    bool actual = RosterSource == RosterSource.Existing && BasedOnCostType == CostType.Actual;
                    foreach (RosterDetail detail in m_detailManager.RetrieveRosterDetailList(source.Id))
                    {
                        // A detail whose actual times are not valid falls back to its scheduled
                        // times.
                        RosterDateTime times = actual && detail.Actual.IsValid ? detail.Actual : detail.Scheduled;
                        // Each copy gets a new Id, the chosen times become its schedule, and its
                        // actual times start empty.
                        m_detailManager.Save(new RosterDetail
                        {
                            Id = Guid.NewGuid(),
                            RosterId = roster.Id,
                            Employee = detail.Employee,
                            RosterDetailDate = detail.RosterDetailDate.AddDays(days),
                            ScheduledEmployeeTypeId = detail.ScheduledEmployeeTypeId,
                            ScheduledClassificationCodeId = detail.ScheduledClassificationCodeId,
                            ScheduledDutyCode = detail.ScheduledDutyCode,
                            ActualEmployeeTypeId = detail.ScheduledEmployeeTypeId,
                            ActualClassificationCodeId = detail.ScheduledClassificationCodeId,
                            Scheduled = Move(times, days),
                            Actual = new RosterDateTime(),
                            BaseHourlyRate = detail.BaseHourlyRate,
                            AppliedWageRate = detail.AppliedWageRate,
                            UntilRequired = detail.UntilRequired
                        });
                    }
                }
                // Without Complete, disposing the scope rolls the whole creation back.
                scope.Complete();
            }
            return roster.Id;
        }

        private static RosterDateTime Move(RosterDateTime times, int days)
        {
            // Works on a clone, so the source detail's times are left as they were.
            RosterDateTime moved = times.Clone();
            foreach (RosterTimeSpan span in new[] { moved.Clock, moved.Break1, moved.Break2, moved.Break3 })
            {
                // A MinValue start or end marks an unset time; it stays unset because no days are
                // added to it.
                if (span.Start != DateTime.MinValue) span.Start = span.Start.AddDays(days);
                if (span.End != DateTime.MinValue) span.End = span.End.AddDays(days);
            }
            return moved;
        }
    }
}
