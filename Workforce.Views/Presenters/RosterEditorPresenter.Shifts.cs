using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.AuctionHouse.REST;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.PayrollEngine;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The roster editor's work on single shifts: copy, cut and paste of shifts and of their
    /// times, moving worked time and breaks, actuals from the schedule, until-required, paid
    /// breaks, employee types, classifications and duties, wage adjustments (RosterSundry), leave,
    /// public holidays, and shift auctions through WorkforceAuctionHouseREST's auction house (app settings
    /// AuctionHouseHost/AuctionHousePort).
    /// </summary>
    public partial class RosterEditorPresenter
    {
        private readonly List<PayrollDetail> m_copiedShifts = new List<PayrollDetail>();
        private RosterDateTime m_copiedTime;
        private DateTime m_copiedTimeDate;
        private Collection<EmployeeType> m_employeeTypes;
        private readonly Dictionary<Guid, IList<WageClassification>> m_classifications = new Dictionary<Guid, IList<WageClassification>>();

        /// <summary>
        /// Shift auctions are offered when the auction house is named (app setting AuctionHouseHost).
        /// </summary>
        public bool IsShiftAuctionsEnabled
        {
            get { return !string.IsNullOrEmpty(ConfigurationManager.AppSettings["AuctionHouseHost"]); }
        }

        /// <summary>
        /// The shifts are copied (employee, type, classification, duty and times) for Paste.
        /// </summary>
        public void Copy(IEnumerable<PayrollDetail> details)
        {
            m_copiedShifts.Clear();
            m_copiedShifts.AddRange(details.Where(o => o != null));
        }

        /// <summary>
        /// The shifts are copied for Paste, then taken off the roster (and the database).
        /// </summary>
        public void Cut(IEnumerable<PayrollDetail> details)
        {
            Copy(details);
            foreach (PayrollDetail detail in m_copiedShifts)
            {
                detail.PayrollDate.Remove(detail);
                m_detailManager.Delete(detail.RosterDetailId);
            }
            m_view.Refresh();
        }

        /// <summary>
        /// A copy of each copied shift is added on the date.
        /// </summary>
        public void Paste(DateTime date)
        {
            foreach (PayrollDetail detail in m_copiedShifts)
                CopyPayroll(detail, date);
        }

        /// <summary>
        /// A new shift on the day with the shift's employee, type, classification, duty and times
        /// (moved onto the day).
        /// </summary>
        public PayrollDetail CopyPayroll(PayrollDetail source, DateTime toDay)
        {
            PayrollDetail copy = AddShift(source.PayrollDate.PayrollEmployee.Employee, toDay, source.EmployeeTypeId, source.WageClassificationId);
            copy.DutyCode = source.DutyCode;
            copy.BaseHourlyRate = source.BaseHourlyRate;
            copy.UntilRequired = source.UntilRequired;
            copy.Scheduled = MoveTo(source.Scheduled, source.RosterDetailDate, toDay);
            copy.Actual = MoveTo(source.Actual, source.RosterDetailDate, toDay);
            m_view.Refresh();
            return copy;
        }

        /// <summary>
        /// The shift's times (scheduled, or actual on a completed roster) are kept for PasteTimeInto.
        /// </summary>
        public void CopyTime(PayrollDetail detail)
        {
            m_copiedTime = Times(detail).Clone();
            m_copiedTimeDate = detail.RosterDetailDate;
        }

        /// <summary>
        /// The copied times become the shift's, on the shift's date.
        /// </summary>
        public void PasteTimeInto(PayrollDetail detail)
        {
            if (detail == null || m_copiedTime == null) return;
            RosterDateTime times = MoveTo(m_copiedTime, m_copiedTimeDate, detail.RosterDetailDate);
            if (Container.CostType == CostType.Actual) detail.Actual = times;
            else detail.Scheduled = times;
            m_view.Refresh();
        }

        /// <summary>
        /// The shift's times (worked and breaks) are cleared; the shift stays.
        /// </summary>
        public void ClearDay(PayrollDetail detail)
        {
            if (detail == null) return;
            if (Container.CostType == CostType.Actual) detail.Actual = new RosterDateTime();
            else detail.Scheduled = new RosterDateTime();
            m_view.Refresh();
        }

        /// <summary>The worked time, breaks with it, starts and ends the minutes later.</summary>
        public void MoveWorkedTimedOut(PayrollDetail detail, int minutes)
        {
            MoveWorkedTime(detail, minutes);
        }

        /// <summary>The worked time, breaks with it, starts and ends the minutes earlier.</summary>
        public void MoveWorkedTimeIn(PayrollDetail detail, int minutes)
        {
            MoveWorkedTime(detail, -minutes);
        }

        /// <summary>The last break moves the minutes later, within the worked time.</summary>
        public void MoveBreakTimeOut(PayrollDetail detail, int minutes)
        {
            MoveBreak(detail, minutes);
        }

        /// <summary>The last break moves the minutes earlier, within the worked time.</summary>
        public void MoveBreakTimeIn(PayrollDetail detail, int minutes)
        {
            MoveBreak(detail, -minutes);
        }

        private void MoveWorkedTime(PayrollDetail detail, int minutes)
        {
            if (detail == null || !Times(detail).IsValid) return;
            RosterDateTime times = Times(detail);
            foreach (RosterTimeSpan span in new[] { times.Clock, times.Break1, times.Break2, times.Break3 }.Where(o => o.IsValid))
            {
                span.Start = span.Start.AddMinutes(minutes);
                span.End = span.End.AddMinutes(minutes);
            }
            m_view.Refresh();
        }

        private void MoveBreak(PayrollDetail detail, int minutes)
        {
            if (detail == null) return;
            RosterDateTime times = Times(detail);
            RosterTimeSpan last = new[] { times.Break3, times.Break2, times.Break1 }.FirstOrDefault(o => o.IsValid);
            if (last == null) return;
            RosterTimeSpan moved = new RosterTimeSpan(last.Start.AddMinutes(minutes), last.End.AddMinutes(minutes));
            if (!moved.Between(times.Clock)) return;
            last.Start = moved.Start;
            last.End = moved.End;
            m_view.Refresh();
        }

        /// <summary>
        /// Each scheduled shift's scheduled times become its actual times; Save writes them.
        /// </summary>
        public void ScheduledToActuals(PayrollDetail[] details)
        {
            foreach (PayrollDetail detail in details.Where(o => o != null && o.Scheduled.IsValid))
                detail.Actual = detail.Scheduled.Clone();
            m_view.Refresh();
        }

        public void ToggleUntilRequired(PayrollDetail detail)
        {
            detail.UntilRequired = !detail.UntilRequired;
            m_view.Refresh();
        }

        /// <summary>
        /// A break over the selection turns paid or unpaid; with none, the selection becomes a paid
        /// break.
        /// </summary>
        public void TogglePaidBreak(PayrollDetail detail, DateTime start, DateTime end)
        {
            RosterDateTime times = Times(detail);
            RosterTimeSpan span = Span(start, end);
            RosterTimeSpan existing = new[] { times.Break1, times.Break2, times.Break3 }.FirstOrDefault(o => o.IsValid && o.Intersects(span));
            if (existing == null)
            {
                ScheduleAsBreak(detail, start, end, true);
                return;
            }
            existing.IsPaid = !existing.IsPaid;
            m_view.Refresh();
        }

        /// <summary>
        /// True when the engine paid the shift a penalty (a pay line of a penalty).
        /// </summary>
        public bool HasPenaltyBeenPaid(PayrollDetail detail)
        {
            return detail != null && detail.Payroll.Any(o => o.PenaltyId != Guid.Empty);
        }

        /// <summary>
        /// The shift is saved, then the wage adjustment (a penalty) is added to it (RosterSundry).
        /// </summary>
        public void AddRosterSundry(PayrollDetail detail, Guid penaltyId)
        {
            Save();
            new RosterSundryDbManager(BaseDBManager.GlobalConnectionString).Insert(new RosterSundry { RosterDetailId = detail.RosterDetailId, Penalty = new Penalty { Id = penaltyId } });
            m_view.Refresh();
        }

        /// <summary>
        /// True when a shift of the roster has a wage adjustment, or an employee is on leave on a
        /// shift's day.
        /// </summary>
        public bool HasSundries()
        {
            return new RosterSundryDbManager(BaseDBManager.GlobalConnectionString).RetrieveList(Roster.Id).Any()
                || Details.Any(o => o.PayrollDate.StandardDayType.IsLeave);
        }

        /// <summary>
        /// The leave goes on the employee's calendar on the shift's date (approved by this user),
        /// with its audit entry; the day shows as leave.
        /// </summary>
        public void AddLeave(PayrollDetail detail, Leave leave)
        {
            Employee employee = detail.PayrollDate.PayrollEmployee.Employee;
            if (employee == null) return;
            string cs = BaseDBManager.GlobalConnectionString;
            CalendarEmployee day = new CalendarEmployee
            {
                CalendarDate = detail.RosterDetailDate,
                ProcessedInWeekending = DateUtilities.Weekending(detail.RosterDetailDate, m_configuration.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek)),
                Employee = new SimpleEmployee(employee),
                NotAvailable = leave,
                Status = EmployeeLeaveRequestApprovalStatus.Approved,
                ApprovedBy = m_user,
                ApprovedDate = DateTime.Now
            };
            CalendarDbManager calendarManager = new CalendarDbManager(cs);
            day.CalculateLeaveHours(calendarManager.RetrieveStandardHours(employee.Id, day.CalendarDate, m_configuration));
            using (TransactionScope scope = TransactionScopeBuilder.CreateDefault())
            {
                calendarManager.UpdateInsertEmployeeCalendar(day);
                foreach (EmployeeLeaveAuditLog log in CalendarEmployee.ToAuditLog(new[] { day }))
                {
                    log.AuditRequestType = LeaveRequestAuditType.LeaveAdded;
                    log.RequestedDateTime = DateTime.Now;
                    log.User = m_user;
                    calendarManager.CreateLeaveAudit(GroupId, log);
                }
                scope.Complete();
            }
            if (leave.DayType != null)
            {
                leave.DayType.IsHighlightedInRoster = true;
                detail.PayrollDate.StandardDayType = leave.DayType;
            }
            m_view.Refresh();
        }

        /// <summary>
        /// The duty code, and with it the classification that the employee has for the duty; nulls
        /// clear the duty.
        /// </summary>
        public void SetDutyCode(PayrollDetail detail, ICode dutyCode, EmployeeTypeClassification classification)
        {
            if (detail == null) return;
            detail.DutyCode = dutyCode;
            if (classification != null && classification.EmployeeType != null && classification.WageClassification != null)
            {
                detail.EmployeeTypeId = classification.EmployeeType.Id;
                SelectClassification(detail, GetClassification(GetEmployeeType(classification.EmployeeType.Id), classification.WageClassification.Id) ?? classification.WageClassification);
            }
            m_view.Refresh();
        }

        /// <summary>
        /// The employee's classifications by duty (EmployeeClassificationDefault).
        /// </summary>
        public IEnumerable<EmployeeClassificationDefault> RetrieveEmployeeClassificationDefaultDuties(Guid employeeId)
        {
            return new EmployeeTypeDbManager(BaseDBManager.GlobalConnectionString).RetrieveClassificationDefaults(employeeId, EmployeeClassificationDefaultReferenceType.ScheduledDutyCode).ToList();
        }

        /// <summary>The employee type with its wage category, or null.</summary>
        public EmployeeType GetEmployeeType(Guid id)
        {
            return EmployeeTypes.FirstOrDefault(o => o.Id == id);
        }

        /// <summary>The employee type of the description (as the grid shows it), or null.</summary>
        public EmployeeType GetEmployeeType(string description)
        {
            return EmployeeTypes.FirstOrDefault(o => o.Description == description);
        }

        /// <summary>The classifications of the type's wage category (read once); none without a type.</summary>
        public IEnumerable<WageClassification> GetClassifications(EmployeeType employeeType)
        {
            if (employeeType == null || employeeType.WageRate == null) return new List<WageClassification>();
            IList<WageClassification> classifications;
            if (!m_classifications.TryGetValue(employeeType.WageRate.Id, out classifications))
                m_classifications[employeeType.WageRate.Id] = classifications = new WageCategoryDbManager(BaseDBManager.GlobalConnectionString).RetrieveClassifications(employeeType.WageRate.Id);
            return classifications;
        }

        /// <summary>The type's classification of the id, or null.</summary>
        public WageClassification GetClassification(EmployeeType employeeType, Guid id)
        {
            return GetClassifications(employeeType).FirstOrDefault(o => o.Id == id);
        }

        /// <summary>
        /// The shift takes the employee type; its classification and rate are chosen again.
        /// </summary>
        public void SelectEmployeeType(PayrollDetail detail, EmployeeType employeeType)
        {
            if (detail == null || employeeType == null || detail.EmployeeTypeId == employeeType.Id) return;
            detail.EmployeeTypeId = employeeType.Id;
            detail.WageClassificationId = Guid.Empty;
            detail.BaseHourlyRate = 0m;
            m_view.RequiresSave = true;
        }

        /// <summary>
        /// The shift takes the classification and its hourly rate.
        /// </summary>
        public void SelectClassification(PayrollDetail detail, WageClassification classification)
        {
            if (detail == null || classification == null) return;
            detail.WageClassificationId = classification.Id;
            detail.BaseHourlyRate = classification.Rate;
            m_view.RequiresSave = true;
        }

        /// <summary>
        /// After the public calendar changed: the roster is saved and costed again with its holidays.
        /// </summary>
        public void UpdatePublicHoliday()
        {
            Save();
            CalculateCosts();
        }

        /// <summary>
        /// The saved shift is put up on the auction house for the group's other employees (the
        /// site's SMS settings with it); the shift then carries the auction's number.
        /// </summary>
        public void AuctionShift(PayrollDetail detail)
        {
            string cs = BaseDBManager.GlobalConnectionString;
            AreaDbManager areaManager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            EmployeeDbManager employeeManager = new EmployeeDbManager(cs);
            Area area = areaManager.Retrieve(detail.Area.Id) ?? detail.Area;
            Employee owner = detail.PayrollDate.PayrollEmployee.Employee;
            int smsProvider = m_configuration.GetInt(SiteSettingConfigSwitches.SmsProvider, 0);
            Auction auction = new Auction
            {
                GroupId = GroupId,
                RosterDetailId = detail.RosterDetailId,
                Description = string.Format("{0:ddd d MMM} {1:t} - {2:t} {3}", detail.RosterDetailDate, detail.StartTime, detail.EndTime, area.Description),
                ExpiryMinutes = Math.Max(0, (int)(detail.StartTime - DateTime.Now).TotalMinutes),
                StartTime = detail.StartTime,
                EndTime = detail.EndTime,
                Area = area,
                Site = areaManager.Retrieve(area.SiteId) ?? area,
                ZenGlobalSerialNumber = m_configuration.GetString(SiteSettingConfigSwitches.ZenGlobalSerialNumber),
                ZenGlobalSiteNumber = m_configuration.GetInt(SiteSettingConfigSwitches.ZenGlobalSiteNumber, 0),
                ZenSmsUrl = m_configuration.GetString(SiteSettingConfigSwitches.ZenSmsUrl),
                IsSmsEnabled = smsProvider != 0,
                SmsProvider = smsProvider,
                SmsDomain = m_configuration.GetString(SiteSettingConfigSwitches.SmsDomain),
                SmsPassword = m_configuration.GetString(SiteSettingConfigSwitches.SmsPassword)
            };
            foreach (Employee summary in employeeManager.RetrieveSummaryList(GroupId, m_user.Id, false))
            {
                Employee employee = employeeManager.Retrieve(summary.Id) ?? summary;
                auction.Recipients.Add(new AuctionRecipient
                {
                    EmployeeId = employee.Id,
                    RecipientName = employee.FirstName + " " + employee.LastName,
                    RecipientAddress = employee.Email,
                    MobileNumber = employee.MobilePhone,
                    CanReceiveEmail = employee.CanReceiveEmail,
                    CanReceiveSms = employee.CanReceiveSms,
                    IsAuctionOwner = owner != null && owner.Id == employee.Id
                });
            }
            AuctionHouse().CreateAuction(auction);
            if (auction.Id == 0)
            {
                m_view.DisplayWarning("The auction house did not take the shift.", "Auction Shift");
                return;
            }
            new RosterDetailDbManager(cs).AddAuction(auction.Id, detail.RosterDetailId, detail.EmployeeTypeId, detail.WageClassificationId);
            detail.AuctionId = auction.Id;
            m_view.Refresh();
        }

        /// <summary>
        /// The auction house closes the shift's auction; the auction is completed and the shift
        /// no longer carries it.
        /// </summary>
        public void CloseAuction(PayrollDetail detail)
        {
            if (detail.AuctionId == 0) return;
            AuctionHouse().CloseAuction(detail.AuctionId);
            new RosterDetailDbManager(BaseDBManager.GlobalConnectionString).CompleteAuction(detail.AuctionId);
            detail.AuctionId = 0;
            m_view.Refresh();
        }

        private static AuctionRESTManager AuctionHouse()
        {
            AuctionHouseApi.HostName = ConfigurationManager.AppSettings["AuctionHouseHost"] ?? AuctionHouseApi.HostName;
            AuctionHouseApi.PortNumber = int.Parse(ConfigurationManager.AppSettings["AuctionHousePort"] ?? AuctionHouseApi.PortNumber.ToString());
            return new AuctionRESTManager();
        }

        /// <summary>
        /// The employee types with their wage categories (read once).
        /// </summary>
        private IEnumerable<EmployeeType> EmployeeTypes
        {
            get { return m_employeeTypes ?? (m_employeeTypes = new EmployeeTypeDbManager(BaseDBManager.GlobalConnectionString).RetrieveList()); }
        }

        /// <summary>
        /// A copy of the times, moved by the days from one date to the other.
        /// </summary>
        private static RosterDateTime MoveTo(RosterDateTime times, DateTime from, DateTime to)
        {
            RosterDateTime moved = times.Clone();
            TimeSpan days = to.Date - from.Date;
            foreach (RosterTimeSpan span in new[] { moved.Clock, moved.Break1, moved.Break2, moved.Break3 }.Where(o => o.IsValid))
            {
                span.Start += days;
                span.End += days;
            }
            return moved;
        }
    }
}
