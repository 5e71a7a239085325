/*
 * Builds the employees who could take a shift on a roster date and lets the user pick some in a
 * modal view. Load fetches the group's candidates for the area. For each one it works out the
 * week's hours and that day's other shifts, from the edited PayrollContainer when the employee is
 * in it and from saved roster details otherwise. It then ranks the employee by leave, existing
 * shifts and unavailable times. Display fills the view from Records, and IsVisible, SelectRecord,
 * DeselectRecord and AlreadyScheduledToolTip serve the attached view. Picks are kept in m_selected
 * and raise OnSelection, and m_scheduled holds each employee's shift texts for the tooltip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The employees of a group who can work an area on a roster date, each with how well they suit
    /// a shift that day (leave, shifts already rostered, unavailable times) and their scheduled and
    /// actual hours of the week; the roster editor adds or replaces employees with the ones picked.
    /// </summary>
    public class EmployeeAvailabilityListPresenter : IDisposable
    {
        /// <summary>Right "View Roster Financials": the wage rate column.</summary>
        private const int ViewRosterFinancials = 4;

        private readonly IEmployeeAvailabilityListView m_view;
        private readonly IEmployeeAvailabilityManager m_availabilityManager;
        private readonly IRosterDetailManager m_rosterDetailManager;
        private readonly IAreaManager m_areaManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        /// <summary>
        /// Cleared by Load, so picks never carry over from one Display to the next.
        /// </summary>
        private readonly List<EmployeeAvailabilityRecord> m_selected = new List<EmployeeAvailabilityRecord>();
        /// <summary>
        /// Employee id to that day's other shifts as "Area HH:mm-HH:mm" texts, filled by Load and
        /// read by AlreadyScheduledToolTip.
        /// </summary>
        private readonly Dictionary<Guid, List<string>> m_scheduled = new Dictionary<Guid, List<string>>();
        private bool m_displayAll;

        /// <summary>Raised for each employee picked.</summary>
        public event SelectionChangedEvent OnSelection;

        public EmployeeAvailabilityListPresenter(IEmployeeAvailabilityListView view, IEmployeeAvailabilityManager availabilityManager,
            IRosterDetailManager rosterDetailManager, IAreaManager areaManager, IConfiguration configuration, SecurityManager security)
        {
            m_view = view;
            m_availabilityManager = availabilityManager;
            m_rosterDetailManager = rosterDetailManager;
            m_areaManager = areaManager;
            m_configuration = configuration;
            m_security = security;
            Records = new List<EmployeeAvailabilityRecord>();
        }

        /// <summary>The candidates of the last Display.</summary>
        public List<EmployeeAvailabilityRecord> Records { get; private set; }

        public IEnumerable<EmployeeAvailabilityRecord> Selected { get { return m_selected; } }

        /// <summary>Off: only employees free to work the shift and not yet picked are listed.</summary>
        public bool DisplayAll
        {
            get { return m_displayAll; }
            set
            {
                m_displayAll = value;
                // The filter is run again so that IsVisible is asked with the new setting.
                m_view.Filter();
            }
        }

        /// <summary>
        /// Each colour is read from its site setting as an int ARGB value, with the literal as the
        /// default; unchecked lets a literal above int.MaxValue be stored as a negative int.
        /// </summary>
        public int CasualARGB { get { return m_configuration.GetInt(SiteSettingConfigSwitches.EmployeeCasualColour, unchecked((int)0xFFFFFFE0)); } }
        public int PartTimeARGB { get { return m_configuration.GetInt(SiteSettingConfigSwitches.EmployeePartTimeColour, unchecked((int)0xFFE0FFE0)); } }
        public int FullTimeARGB { get { return m_configuration.GetInt(SiteSettingConfigSwitches.EmployeeFulltimeColour, unchecked((int)0xFFE0F0FF)); } }
        public int SalaryARGB { get { return m_configuration.GetInt(SiteSettingConfigSwitches.EmployeeSalaryColour, unchecked((int)0xFFF0E0FF)); } }

        /// <summary>As the roster editor calls it: the roster's area.</summary>
        public bool Display(Guid groupId, DateTime rosterDate, Roster roster, PayrollContainer container, bool lockShift, PayrollDetail replacedShift)
        {
            // Needs roster and roster.Area to be non-null; only the area's id is passed on.
            return Display(groupId, rosterDate, roster.Area.Id, container, lockShift, replacedShift);
        }

        /// <summary>
        /// Lists the candidates; true when some were picked. The container holds the shifts being
        /// edited (its employees' hours and shifts count instead of the saved ones); a replaced shift
        /// is one employee's pick and does not count against them.
        /// </summary>
        public bool Display(Guid groupId, DateTime rosterDate, Guid areaId, PayrollContainer container, bool lockShift, PayrollDetail replacedShift)
        {
            // Load clears earlier picks and shift texts, so the same presenter can be displayed
            // again.
            Load(groupId, rosterDate, areaId, container, replacedShift);
            m_view.AttachPresenter(this);
            try
            {
                // Replacing a shift allows one pick only, since a single employee takes that
                // shift.
                m_view.SingleSelectMode = replacedShift != null;
                m_view.CanViewFinancials = m_security.HasAccessTo(ViewRosterFinancials);
                m_view.SetupStyles();
                // All rows are added, sorted and filtered between BeginUpdate and EndUpdate.
                m_view.BeginUpdate();
                foreach (EmployeeAvailabilityRecord record in Records)
                    m_view.AddRecord(record);
                m_view.SortGrid();
                m_view.Filter();
                m_view.EndUpdate();
                // True only when the view's Display returns true and at least one record was
                // picked; a true result with nothing picked gives false.
                return m_view.Display() && m_selected.Count > 0;
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        /// <summary>
        /// Builds the candidate records of the area on the date.
        /// </summary>
        public void Load(Guid groupId, DateTime rosterDate, Guid areaId, PayrollContainer container, PayrollDetail replacedShift)
        {
            Records.Clear();
            m_selected.Clear();
            m_scheduled.Clear();
            Area area = m_areaManager.Retrieve(areaId);
            DayOfWeek start = m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek);
            // The week read is weekending-6 to weekending, seven days in all; e.g. a weekending on
            // a Sunday covers Monday to Sunday.
            DateTime weekending = DateUtilities.Weekending(rosterDate, start);
            List<Guid> onLeave = m_availabilityManager.RetrieveEmployeesOnLeave(groupId, rosterDate);
            // Saved details are fetched by the area's site when the area is found, else by the
            // given area id. Details without an employee or with an empty employee id are dropped,
            // so later reads of o.Employee.Id cannot hit null.
            List<RosterDetail> saved = m_rosterDetailManager.RetrieveRosterDetail(area == null ? areaId : area.SiteId, weekending.AddDays(-6), weekending)
                .Where(o => o.Employee != null && o.Employee.Id != Guid.Empty).ToList();
            // Guid.Empty means no shift is replaced. The replaced shift is left out both by
            // reference and by RosterDetailId, so a copy of the same detail is also excluded.
            Guid replacedId = replacedShift == null ? Guid.Empty : replacedShift.RosterDetailId;

            foreach (Employee employee in m_availabilityManager.RetrieveCandidates(groupId, areaId))
            {
                // An employee present in the container is judged by the shifts being edited rather
                // than by what is saved.
                PayrollEmployee edited = container == null ? null : container.Employees.FirstOrDefault(o => o.Employee != null && o.Employee.Id == employee.Id);
                List<string> shifts = new List<string>();
                decimal scheduled, actual;
                if (edited != null)
                {
                    scheduled = edited.ScheduledHours(weekending);
                    actual = edited.ActualHours(weekending);
                    PayrollDate date = edited.GetDate(rosterDate);
                    // Only rostered, valid shifts count; when the container has no date for the
                    // roster day, the employee has no shifts that day.
                    if (date != null)
                        shifts.AddRange(date.Summary.Where(o => o.IsRostered && o.IsValid && o != replacedShift && (replacedId == Guid.Empty || o.RosterDetailId != replacedId))
                            .Select(o => Describe(o.Area, o.StartTime, o.EndTime)));
                }
                else
                {
                    // Hours cover every saved detail of the week, but only details on the roster
                    // date (time of day ignored) count as that day's shifts.
                    List<RosterDetail> details = saved.Where(o => o.Employee.Id == employee.Id).ToList();
                    scheduled = details.Sum(o => Hours(o.Scheduled));
                    actual = details.Sum(o => Hours(o.Actual));
                    shifts.AddRange(details.Where(o => o.RosterDetailDate.Date == rosterDate.Date && o.Id != replacedId && o.Scheduled.IsValid)
                        .Select(o => Describe(o.Area, o.Scheduled.Clock.Start, o.Scheduled.Clock.End)));
                }
                m_scheduled[employee.Id] = shifts;

                // Always-available employees get no unavailable times and skip the availability
                // lookup.
                IEnumerable<RosterTimeSpan> unavailable = employee.IsAlwaysAvailable ? new List<RosterTimeSpan>()
                    : m_availabilityManager.Retrieve(employee.Id).UnavailableTimes(rosterDate.DayOfWeek).ToList();
                // Leave outranks an existing shift, which outranks partial unavailability; e.g. an
                // employee on leave who also has a shift is ConflictsWithCalendar.
                EmployeeSuitability suitability = onLeave.Contains(employee.Id) ? EmployeeSuitability.ConflictsWithCalendar
                    : shifts.Count > 0 ? EmployeeSuitability.AlreadyScheduled
                    : unavailable.Any() ? EmployeeSuitability.PartiallyAvailable
                    : EmployeeSuitability.Valid;

                // AvailabilityString joins the unavailable spans with ", ", e.g. "09:00-12:00,
                // 18:00-22:00"; WageRate is 0 when there is no default classification.
                Records.Add(new EmployeeAvailabilityRecord
                {
                    Employee = new SimpleEmployee(employee),
                    Classification = employee.DefaultClassification,
                    Suitability = suitability,
                    AvailabilityString = string.Join(", ", unavailable.Select(o => o.Start.ToString("HH:mm") + "-" + o.End.ToString("HH:mm"))),
                    ScheduledHours = scheduled,
                    ActualHours = actual,
                    WageRate = employee.DefaultClassification == null ? 0 : employee.DefaultClassification.AppliedWageRate()
                });
            }
        }

        /// <summary>Listed unless picked, or, with DisplayAll off, not free to work the shift.</summary>
        public bool IsVisible(EmployeeAvailabilityRecord record)
        {
            // Null rows are always shown, and DisplayAll shows everything, picked records
            // included.
            if (record == null) return true;
            if (m_displayAll) return true;
            // With DisplayAll off, a picked record drops out of the list.
            if (m_selected.Contains(record)) return false;
            // Only these five suitabilities hide a row; PartiallyAvailable and Valid records stay
            // listed.
            return record.Suitability != EmployeeSuitability.AlreadyScheduled && record.Suitability != EmployeeSuitability.ConflictsWithCalendar
                && record.Suitability != EmployeeSuitability.OnRDO && record.Suitability != EmployeeSuitability.UnavailableInArea
                && record.Suitability != EmployeeSuitability.EmployeeTypeInvalidInArea;
        }

        public void SelectRecord(EmployeeAvailabilityRecord record)
        {
            // Null and repeated picks are ignored, so OnSelection fires at most once per record.
            if (record == null || m_selected.Contains(record)) return;
            m_selected.Add(record);
            m_view.SelectRecord(record);
            if (OnSelection != null) OnSelection(this, record);
        }

        public void DeselectRecord(EmployeeAvailabilityRecord record)
        {
            // Remove returns false for a record that was not picked, so the view is told only
            // about real deselections.
            if (record == null || !m_selected.Remove(record)) return;
            m_view.DeselectRecord(record);
        }

        /// <summary>The shifts the employee already has that day.</summary>
        public string AlreadyScheduledToolTip(EmployeeAvailabilityRecord record)
        {
            List<string> shifts;
            // Returns an empty string for a null record, an employee Load did not see, or no
            // shifts; otherwise e.g. "Already scheduled: Kitchen 09:00-17:00; Bar 18:00-22:00".
            if (record == null || !m_scheduled.TryGetValue(record.Employee.Id, out shifts) || shifts.Count == 0) return string.Empty;
            return "Already scheduled: " + string.Join("; ", shifts);
        }

        public void Dispose()
        {
            // The view is disposed only when it implements IDisposable.
            IDisposable view = m_view as IDisposable;
            if (view != null) view.Dispose();
        }

        /// <summary>Clock hours less the unpaid breaks.</summary>
        private static decimal Hours(RosterDateTime times)
        {
            // Missing or invalid times count as zero hours.
            if (times == null || !times.IsValid) return 0;
            TimeSpan worked = times.Clock.Duration;
            // Only valid, unpaid breaks are subtracted; e.g. 8 clock hours with an unpaid
            // 30-minute break and a paid 15-minute one give 7.5.
            foreach (RosterTimeSpan rest in new[] { times.Break1, times.Break2, times.Break3 })
                if (rest != null && rest.IsValid && !rest.IsPaid) worked -= rest.Duration;
            return (decimal)worked.TotalHours;
        }

        private string Describe(Area area, DateTime from, DateTime to)
        {
            // Uses the attached area's description, and looks the area up by id when that
            // description is empty.
            string name = area == null ? null : area.Description;
            if (string.IsNullOrEmpty(name) && area != null)
            {
                Area stored = m_areaManager.Retrieve(area.Id);
                name = stored == null ? string.Empty : stored.Description;
            }
            // Trim drops the leading space when there is no name, e.g. " 09:00-17:00" becomes
            // "09:00-17:00".
            return string.Format("{0} {1:HH:mm}-{2:HH:mm}", name, from, to).Trim();
        }
    }
}
