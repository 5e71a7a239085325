using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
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
            m_view.AttachPresenter(this);
            try
            {
                CalculateCosts();
                m_view.Show();
            }
            finally
            {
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
        /// Writes the roster's shifts: their employee, times, employee type, classification,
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
                    row.BaseHourlyRate = detail.BaseHourlyRate;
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
                scope.Complete();
            }
        }

        /// <summary>
        /// Saves, then costs the roster's cycle through the payroll engine (pay lines, warnings);
        /// a completed roster is costed by its actual times.
        /// </summary>
        public void CalculateCosts()
        {
            if (Container != null) Save();
            CostType costType = Roster.RosterStatus == RosterStatus.Completed ? CostType.Actual : CostType.Schedule;
            Container = Calculator().CalculateContainer(m_user.Id, Roster.Weekending, GroupId, costType, Roster.Area.SiteId);
            m_view.Refresh();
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
        /// The engine built as 017's jobs build it, on the program's database.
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
