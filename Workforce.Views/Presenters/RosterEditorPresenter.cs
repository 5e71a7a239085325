using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The roster editor's work on one roster: its shifts (PayrollDetail of the payroll engine's
    /// container for the roster's site and cycle), worked time, breaks and not-worked time as the
    /// keyboard grid selects them (times rounded to the RosterPayIncrement setting), approval,
    /// costs and warnings through RosterCalculator, save, and the roster's status.
    /// </summary>
    public partial class RosterEditorPresenter
    {
        private readonly IRosterEditorView m_view;
        private readonly IRosterManager m_rosterManager;
        private readonly IRosterDetailManager m_detailManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityUser m_user;
        private readonly List<Guid> m_removed = new List<Guid>();
        private AreaDbManager m_areas;
        private bool m_sortByDuty;
        private bool m_sortDescending;
        private bool m_rangeShown;

        public RosterEditorPresenter(IRosterEditorView view, IRosterManager rosterManager, IRosterDetailManager detailManager, IConfiguration configuration, SecurityUser user)
        {
            m_view = view;
            m_rosterManager = rosterManager;
            m_detailManager = detailManager;
            m_configuration = configuration;
            m_user = user;
        }

        public Roster Roster { get; private set; }
        public PayrollContainer Container { get; private set; }
        public bool IsNew { get; private set; }

        public Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public DateTime Weekending
        {
            get { return Roster.Weekending; }
        }

        /// <summary>The minutes a scheduled time is rounded to (15 when not set).</summary>
        public int RosterPayIncrement
        {
            get { return Math.Max(1, m_configuration.GetValue<int>(SiteSettingConfigSwitches.RosterPayIncrement, 15)); }
        }

        /// <summary>The roster's shifts, by date.</summary>
        public IEnumerable<PayrollDetail> Details
        {
            get { return Container.Details.Where(o => o.RosterId == Roster.Id).OrderBy(o => o.RosterDetailDate); }
        }

        /// <summary>The warnings of the roster's shifts.</summary>
        public IEnumerable<PayrollWarning> Warnings
        {
            get { return Details.SelectMany(o => o.Warnings); }
        }

        public decimal TotalCost
        {
            get { return Details.Sum(o => o.TotalCost); }
        }

        public void Display(Guid rosterId, bool isNew)
        {
            Roster = m_rosterManager.Retrieve(rosterId);
            IsNew = isNew;
            Container = null;
            m_rangeShown = false;
            CurrentDate = DateTime.Today >= Roster.Weekending.Date.AddDays(-6) && DateTime.Today <= Roster.Weekending.Date ? DateTime.Today : Roster.Weekending.Date.AddDays(-6);
            m_view.AttachPresenter(this);
            m_view.InitialiseEmployeeTypes(EmployeeTypes);
            try
            {
                LockRoster();
                CalculateCosts();
                m_view.Show();
            }
            finally
            {
                UnlockRoster();
                m_view.RemovePresenter();
            }
        }

        /// <summary>
        /// Adds an empty shift of the employee (in the employee type and classification given) on
        /// the date; Save writes it.
        /// </summary>
        public PayrollDetail AddShift(Employee employee, DateTime date, Guid employeeTypeId, Guid classificationId)
        {
            PayrollDetail detail = new PayrollDetail
            {
                RosterDetailId = Guid.NewGuid(),
                RosterId = Roster.Id,
                Area = Roster.Area,
                RosterDetailDate = date.Date,
                CostType = Container.CostType,
                EmployeeTypeId = employeeTypeId,
                WageClassificationId = classificationId,
                BaseHourlyRate = (GetClassification(GetEmployeeType(employeeTypeId), classificationId) ?? new WageClassification()).Rate,
                IsRostered = true
            };
            Container.GetEmployee(employee).GetDate(date).Add(detail);
            m_view.Refresh();
            return detail;
        }

        /// <summary>
        /// The selection from start to its last minute end becomes the shift's worked time.
        /// </summary>
        public bool ScheduledAsWorked(PayrollDetail detail, DateTime start, DateTime end)
        {
            RosterTimeSpan span = Span(start, end);
            if (!span.IsValid) return false;
            Times(detail).Clock = span;
            m_view.Refresh();
            return true;
        }

        /// <summary>
        /// The selection becomes the shift's first free break (of three), paid or not; it must lie
        /// within the worked time.
        /// </summary>
        public bool ScheduleAsBreak(PayrollDetail detail, DateTime start, DateTime end, bool isPaid)
        {
            RosterDateTime times = Times(detail);
            RosterTimeSpan span = Span(start, end);
            span.IsPaid = isPaid;
            if (!span.IsValid || !times.Clock.IsValid || !span.Between(times.Clock))
            {
                m_view.DisplayWarning("A break must lie within the worked time.", "Roster");
                return false;
            }
            if (!times.Break1.IsValid) times.Break1 = span;
            else if (!times.Break2.IsValid) times.Break2 = span;
            else if (!times.Break3.IsValid) times.Break3 = span;
            else return false;
            m_view.Refresh();
            return true;
        }

        /// <summary>
        /// Takes the selection out of the shift: a selection over its start or end shortens it
        /// (over all of it clears it), and a break within the selection goes.
        /// </summary>
        public void ScheduleAsNotWorked(PayrollDetail detail, DateTime start, DateTime end)
        {
            RosterDateTime times = Times(detail);
            RosterTimeSpan span = Span(start, end);
            if (span.Start <= times.Clock.Start && span.End >= times.Clock.End)
                times.Clock = new RosterTimeSpan();
            else if (span.Start <= times.Clock.Start && span.End > times.Clock.Start)
                times.Clock.Start = span.End;
            else if (span.End >= times.Clock.End && span.Start < times.Clock.End)
                times.Clock.End = span.Start;
            if (times.Break1.IsValid && (span.Intersects(times.Break1) || !times.Clock.IsValid)) times.Break1 = new RosterTimeSpan();
            if (times.Break2.IsValid && (span.Intersects(times.Break2) || !times.Clock.IsValid)) times.Break2 = new RosterTimeSpan();
            if (times.Break3.IsValid && (span.Intersects(times.Break3) || !times.Clock.IsValid)) times.Break3 = new RosterTimeSpan();
            m_view.Refresh();
        }

        /// <summary>
        /// Approves the shift, or takes its approval back; Save writes it with the user and time.
        /// </summary>
        public void ToggleDetailRecordApproval(PayrollDetail detail)
        {
            detail.IsApproved = !detail.IsApproved;
            m_view.Refresh();
        }

        /// <summary>
        /// Writes the roster's shifts: their employee, times, employee type, classification (its rate applied),
        /// duty and approval (by this user, now).
        /// </summary>
        public void Save()
        {
            Dictionary<Guid, RosterDetail> stored = m_detailManager.RetrieveRosterDetailList(Roster.Id).ToDictionary(o => o.Id);
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                foreach (PayrollDetail detail in Details)
                {
                    RosterDetail row;
                    if (!stored.TryGetValue(detail.RosterDetailId, out row))
                        row = new RosterDetail { Id = detail.RosterDetailId, RosterId = Roster.Id, ActualEmployeeTypeId = detail.EmployeeTypeId, ActualClassificationCodeId = detail.WageClassificationId };
                    row.Employee = detail.PayrollDate.PayrollEmployee.Employee;
                    row.RosterDetailDate = detail.RosterDetailDate;
                    row.ScheduledEmployeeTypeId = detail.EmployeeTypeId;
                    row.ScheduledClassificationCodeId = detail.WageClassificationId;
                    row.ScheduledDutyCode = detail.DutyCode;
                    row.Scheduled = detail.Scheduled;
                    row.Actual = detail.Actual;
                    row.UntilRequired = detail.UntilRequired;
                    row.BaseHourlyRate = row.AppliedWageRate = detail.BaseHourlyRate;
                    if (detail.IsApproved && !row.IsApproved)
                    {
                        row.ApproveDateTime = DateTime.Now;
                        row.ApprovingUser = m_user;
                    }
                    else if (!detail.IsApproved)
                    {
                        row.ApproveDateTime = DateTime.MinValue;
                        row.ApprovingUser = null;
                    }
                    row.IsApproved = detail.IsApproved;
                    m_detailManager.Save(row);
                }
                foreach (Guid removed in m_removed.Where(o => stored.ContainsKey(o)))
                    m_detailManager.Delete(removed);
                m_rosterManager.Update(Roster);
                scope.Complete();
            }
            m_removed.Clear();
            m_view.RequiresSave = false;
        }

        /// <summary>
        /// Costs the roster's saved cycle through the payroll engine (pay lines, warnings, the
        /// site's hourly wages); a completed roster is costed by its actual times.
        /// </summary>
        public void CalculateCosts()
        {
            CostType costType = Roster.RosterStatus == RosterStatus.Completed ? CostType.Actual : CostType.Schedule;
            RosterCalculator calculator = Calculator();
            Container = calculator.CalculateContainer(m_user.Id, Roster.Weekending, GroupId, costType, Roster.Area.SiteId);
            calculator.RecalculateCosts(Container);
            Refresh();
            m_view.RequiresSave = false;
        }

        public void ActivateRoster()
        {
            ChangeStatus(RosterStatus.Scheduled);
        }

        public void DeactivateRoster()
        {
            ChangeStatus(RosterStatus.Deactivated);
        }

        public void CompleteRoster()
        {
            ChangeStatus(RosterStatus.Completed);
        }

        private void ChangeStatus(RosterStatus status)
        {
            m_rosterManager.UpdateStatus(Roster.Id, status);
            Roster.RosterStatus = status;
            m_view.Refresh();
        }

        /// <summary>The day of the roster's week that the editor shows.</summary>
        public DateTime CurrentDate { get; private set; }

        /// <summary>The day's shifts listed by employee (the default), else by duty when SortByDuty.</summary>
        public bool SortByEmployee
        {
            get { return !m_sortByDuty; }
            set { m_sortByDuty = !value; m_sortDescending = false; }
        }

        public bool SortByDuty
        {
            get { return m_sortByDuty; }
            set { m_sortByDuty = value; m_sortDescending = false; }
        }

        public void ToggleSortOrder()
        {
            m_sortDescending = !m_sortDescending;
        }

        /// <summary>Whether the grid shows the employee type, wage rate, classification and hourly rate.</summary>
        public bool DisplayingExtraDetails { get; set; }

        public void ToggleExtraDetails()
        {
            DisplayingExtraDetails = !DisplayingExtraDetails;
            m_view.ShowExtraDetails(DisplayingExtraDetails);
        }

        /// <summary>Shows or hides the scheduled times drawn under the worked times.</summary>
        public void ToggleOverlayLayer()
        {
            m_view.IsOverlayLayerEnabled = !m_view.IsOverlayLayerEnabled;
        }

        public void ChangeDate(DateTime date)
        {
            CurrentDate = date.Date;
            Refresh();
        }

        /// <summary>Opens another roster in the editor (the view has asked to save this one).</summary>
        public void ChangeRoster(Guid rosterId)
        {
            UnlockRoster();
            Roster = m_rosterManager.Retrieve(rosterId);
            m_view.AttachPresenter(this);
            Container = null;
            m_removed.Clear();
            m_rangeShown = false;
            CurrentDate = Roster.Weekending.Date.AddDays(-6);
            LockRoster();
            CalculateCosts();
        }

        /// <summary>Reads the roster's shifts again from the database, leaving unsaved changes.</summary>
        public void Reload()
        {
            Container = null;
            m_removed.Clear();
            CalculateCosts();
        }

        public void Cancel()
        {
            Reload();
        }

        /// <summary>Saves and costs the roster again, which checks its shifts' warnings.</summary>
        public void CheckWarnings()
        {
            Save();
            CalculateCosts();
        }

        /// <summary>Marks the roster as open for editing (Roster.UserLock), or no longer.</summary>
        public void LockRoster()
        {
            m_rosterManager.SetUserLock(Roster.Id, true);
        }

        public void UnlockRoster()
        {
            m_rosterManager.SetUserLock(Roster.Id, false);
        }

        public void SetRosterDescription(string description)
        {
            Roster.Description = description;
            m_view.RequiresSave = true;
        }

        public void SetRosterNote(string note)
        {
            Roster.Notes = note;
            m_view.RequiresSave = true;
        }

        /// <summary>The current day's shifts of the roster.</summary>
        public PayrollDetail[] GetDayRosterDetails()
        {
            return Details.Where(o => o.RosterDetailDate.Date == CurrentDate).ToArray();
        }

        /// <summary>An unassigned shift on the current day (placeholder rosters).</summary>
        public void AddShiftPayroll()
        {
            AddShift(null, CurrentDate, Guid.Empty, Guid.Empty);
        }

        /// <summary>
        /// The employee picked from the availability list takes a new shift on the current day, or
        /// takes over the replaced shift (its times and duty) at the classification given.
        /// </summary>
        public void ReplacePayroll(Guid employeeId, EmployeeTypeClassification classification, PayrollDetail replacedShift)
        {
            Employee employee = Employees().Retrieve(employeeId);
            Guid typeId = classification == null || classification.EmployeeType == null ? Guid.Empty : classification.EmployeeType.Id;
            Guid classId = classification == null || classification.WageClassification == null ? Guid.Empty : classification.WageClassification.Id;
            PayrollDetail detail = AddShift(employee, replacedShift == null ? CurrentDate : replacedShift.RosterDetailDate, typeId, classId);
            if (replacedShift != null)
            {
                detail.Scheduled = replacedShift.Scheduled.Clone();
                detail.Actual = replacedShift.Actual.Clone();
                detail.DutyCode = replacedShift.DutyCode;
                detail.UntilRequired = replacedShift.UntilRequired;
                RemovePayroll(replacedShift);
            }
        }

        /// <summary>The shift's employee moves to the shift's other days of this roster.</summary>
        public void ChangeEmployeeShift(Guid employeeId)
        {
            PayrollDetail[] day = GetDayRosterDetails();
            using (EmployeeAvailabilityListPresenter list = IoC.Resolve<EmployeeAvailabilityListPresenter>())
            {
                PayrollDetail shift = day.FirstOrDefault(o => o.PayrollDate.PayrollEmployee.Employee != null && o.PayrollDate.PayrollEmployee.Employee.Id == employeeId);
                SelectionChangedEvent picked = (sender, record) => ReplacePayroll(record.Employee.Id, record.Classification, shift);
                list.OnSelection += picked;
                try
                {
                    list.Display(GroupId, CurrentDate, Roster, Container, false, shift);
                }
                finally
                {
                    list.OnSelection -= picked;
                }
            }
        }

        /// <summary>Takes the shift out of the roster; Save deletes it.</summary>
        public void RemovePayroll(PayrollDetail detail)
        {
            if (detail == null) return;
            detail.PayrollDate.Remove(detail);
            m_removed.Add(detail.RosterDetailId);
            m_view.Refresh();
        }

        /// <summary>The time and attendance grid of the roster; changed actual times are costed again.</summary>
        public void OpenTAGrid()
        {
            using (TimeAttendanceGridPresenter grid = IoC.Resolve<TimeAttendanceGridPresenter>())
            {
                grid.Display(Container, Roster);
                if (grid.HasChanged)
                {
                    Save();
                    CalculateCosts();
                }
            }
        }

        /// <summary>The employee's calendar (leave), after which the roster is read again.</summary>
        public void EditEmployeeCalendar(Employee employee)
        {
            if (employee == null) return;
            using (EmployeeCalendarPresenter calendar = IoC.Resolve<EmployeeCalendarPresenter>())
            {
                calendar.Display(employee.Id, Roster.Weekending);
            }
            Reload();
        }

        /// <summary>The availability list of the current day, where the employee can be replaced.</summary>
        public void EditEmployeeAvailability(Employee employee)
        {
            if (employee == null) return;
            ChangeEmployeeShift(employee.Id);
        }

        /// <summary>No employee details screen is in this build (README); the editor says so.</summary>
        public void EditEmployeeDetails(Employee employee)
        {
            if (employee != null)
                m_view.DisplayWarning(string.Format("The employee details screen for {0} is not part of this program.", employee), "Roster");
        }

        /// <summary>
        /// Shows the presenter's roster and the current day's shifts in the view, with the costs
        /// against revenue and the warnings.
        /// </summary>
        public void Refresh()
        {
            if (Container == null) return;
            LoadClassifications();
            DateTime weekstart = Roster.Weekending.Date.AddDays(-6);
            PayrollDetail[] day = GetDayRosterDetails();
            Func<PayrollDetail, string> key = m_sortByDuty
                ? (Func<PayrollDetail, string>)(o => o.DutyCode == null ? string.Empty : o.DutyCode.Description ?? string.Empty)
                : (o => o.PayrollDate.PayrollEmployee.Employee == null ? string.Empty : o.PayrollDate.PayrollEmployee.Employee.ToString());
            IEnumerable<PayrollDetail> sorted = m_sortDescending ? day.OrderByDescending(key) : day.OrderBy(key);
            m_view.BeginUpdate();
            try
            {
                m_view.SetRosterStatus(Roster.RosterStatus);
                m_view.Clear(false);
                if (!m_rangeShown)
                {
                    Area area = Areas().Retrieve(Roster.Area.Id) ?? Roster.Area;
                    TimeSpan start = area.AreaStartOfDay.TimeOfDay;
                    int minutes = (int)(area.AreaEndOfDay.TimeOfDay - start).TotalMinutes;
                    if (minutes <= 0) minutes += 1440;
                    m_view.SetRosterRange(weekstart, Roster.Weekending.Date, weekstart + start, minutes);
                    m_rangeShown = true;
                }
                m_view.ChangeDayOfWeek(CurrentDate);
                // The totals (sundries) row first: the view puts each shift above it.
                m_view.AddTotalHours(day.Sum(o => o.TotalHours));
                foreach (PayrollDetail detail in sorted.ToList())
                    m_view.AddDetail(detail);
                m_view.SetRosterTitle(string.Format("Roster Editor - {0} ({1})", Roster.Area.Description, Roster.RosterStatus));
                m_view.SetRosterHeader(string.Format("{0}, week ending {1:d}", Roster.Area.Description, Roster.Weekending));
                m_view.SetRosterHeaderDescription(Roster.Description);
                m_view.SetRosterCaption(CurrentDate.ToString("dddd d MMMM yyyy"));
                m_view.RosterDescription = Roster.Description;
                m_view.RosterNotes = Roster.Notes;
            }
            finally
            {
                m_view.EndUpdate();
            }
            m_view.IsScheduledPictureVisible = Container.CostType == CostType.Roster;
            m_view.IsActivateCommandVisible = Roster.RosterStatus == RosterStatus.Created || Roster.RosterStatus == RosterStatus.Deactivated;
            m_view.IsDeactivateCommandVisible = Roster.RosterStatus == RosterStatus.Scheduled;
            m_view.IsCompleteCommandVisible = Roster.RosterStatus == RosterStatus.Scheduled;
            m_view.IsEditEnabled = Roster.RosterStatus != RosterStatus.Deactivated;

            decimal dayCost = day.Sum(o => o.TotalCost);
            decimal weekCost = TotalCost;
            bool actual = Container.CostType == CostType.Actual;
            decimal dayRevenue = Areas().RevenueForDay(Roster.Area.SiteId, Roster.Area.Id, CurrentDate, actual);
            decimal weekRevenue = Enumerable.Range(0, 7).Sum(i => Areas().RevenueForDay(Roster.Area.SiteId, Roster.Area.Id, weekstart.AddDays(i), actual));
            m_view.SetWageCostDay(dayCost);
            m_view.SetWageCostWeek(weekCost);
            m_view.SetRevenueDay(dayRevenue);
            m_view.SetRevenueWeek(weekRevenue);
            m_view.SetWageCostPercentDay(dayRevenue == 0 ? 0 : dayCost / dayRevenue);
            m_view.SetWageCostPercentWeek(weekRevenue == 0 ? 0 : weekCost / weekRevenue);
            m_view.SetTargetWageDescription(Roster.TargetWageAmount == 0 ? string.Empty : string.Format("Target {0:c}", Roster.TargetWageAmount));
            m_view.SetTargetWagePercentDescription(Roster.TargetWageCostPercent == 0 ? string.Empty : string.Format("Target {0:0.00}%", Roster.TargetWageCostPercent));
            m_view.SetWarningCount(Warnings.Count());
        }

        /// <summary>The employee types and classifications of the container's employees, read once.</summary>
        private void LoadClassifications()
        {
            EmployeeTypeDbManager types = new EmployeeTypeDbManager(BaseDBManager.GlobalConnectionString);
            foreach (PayrollEmployee employee in Container.Employees.Where(o => o.Employee != null && o.Employee.EmployeeTypeClassification == null))
                employee.Employee.EmployeeTypeClassification = types.RetrieveEmployeeClassifications(employee.Employee);
        }

        private AreaDbManager Areas()
        {
            string cs = BaseDBManager.GlobalConnectionString;
            return m_areas ?? (m_areas = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs));
        }

        private EmployeeDbManager Employees()
        {
            return new EmployeeDbManager(BaseDBManager.GlobalConnectionString);
        }

        private RosterDateTime Times(PayrollDetail detail)
        {
            return Container.CostType == CostType.Actual ? detail.Actual : detail.Scheduled;
        }

        /// <summary>
        /// From start to the end of the last minute selected, each rounded to the pay increment:
        /// 09:00 to 16:59 is 09:00 to 17:00.
        /// </summary>
        private RosterTimeSpan Span(DateTime start, DateTime lastMinute)
        {
            return new RosterTimeSpan(Round(start), Round(lastMinute.AddMinutes(1)));
        }

        private DateTime Round(DateTime time)
        {
            int increment = RosterPayIncrement;
            double minutes = Math.Round((time - time.Date).TotalMinutes / increment) * increment;
            return time.Date.AddMinutes(minutes);
        }

        /// <summary>
        /// The engine built as WorkforceServerJobs's jobs build it, on the program's database.
        /// </summary>
        private RosterCalculator Calculator()
        {
            string cs = BaseDBManager.GlobalConnectionString;
            WorkforceDatabaseConfiguration configuration = m_configuration as WorkforceDatabaseConfiguration;
            if (configuration == null)
            {
                configuration = new WorkforceDatabaseConfiguration(cs, GroupId);
                configuration.Load();
            }
            AreaDbManager areaManager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            RosterDbManager rosterManager = new RosterDbManager();
            PayrollActivityDbManager payrollActivityManager = new PayrollActivityDbManager(cs, new NoteDbManager(cs));
            PayrollPreprocesser preprocesser = new PayrollPreprocesser(cs, new CalendarDbManager(cs), new SiteTargetDbReader(cs), new EmployeeDbManager(cs), rosterManager,
                new WorkingHoursDbManager(cs), new PenaltyDbManager(cs), configuration, new EmployeeAvailabilityDbManager(cs), new WageRateDbManager(cs),
                new EmployeeTypeDbManager(cs, new WageRateDbManager(cs)), new SecurityUserDbManager(cs), new LeaveEntitlementDbManager(cs));
            ShiftPayrollEngine engine = new ShiftPayrollEngine(configuration, new BreakWarningProcesser(new BreakTimeSetupDbManager(cs)), new ShiftBreakWarningProcessor(),
                areaManager, rosterManager, payrollActivityManager);
            return new RosterCalculator(rosterManager, new SiteTargetDbReader(cs), areaManager, new AreaHourlyWagesDbManager(areaManager, cs), new WeeklyStatusDbManager(cs),
                payrollActivityManager, preprocesser, engine, configuration);
        }
    }
}
