using System;
using System.Collections.Generic;
using System.Linq;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.PayrollEngine
{
    /// <summary>
    /// One shift of a payroll container (a RosterDetail row) with its pay lines and warnings. The
    /// times it is costed on are the actual ones when CostType is Actual, else the scheduled ones.
    /// </summary>
    public class PayrollDetail
    {
        public PayrollDetail()
        {
            Scheduled = new RosterDateTime();
            Actual = new RosterDateTime();
            Payroll = new List<PayrollActivity>();
            Warnings = new List<PayrollWarning>();
            Penalties = new List<Penalty>();
        }

        public PayrollDate PayrollDate { get; set; }
        public Guid RosterDetailId { get; set; }
        public Guid RosterId { get; set; }
        public Area Area { get; set; }
        public DateTime RosterDetailDate { get; set; }
        public CostType CostType { get; set; }
        public Guid EmployeeTypeId { get; set; }
        public Guid WageClassificationId { get; set; }
        public ICode DutyCode { get; set; }
        public RosterDateTime Scheduled { get; set; }
        public RosterDateTime Actual { get; set; }
        public bool IsApproved { get; set; }
        public bool UntilRequired { get; set; }
        public int AuctionId { get; set; }
        public bool IsRostered { get; set; }
        public bool IsLeave { get; set; }
        public bool IsUnavailablePay { get; set; }

        /// <summary>
        /// The hourly rate of the shift's classification (WageRateDetail.Rate).
        /// </summary>
        public decimal BaseHourlyRate { get; set; }

        /// <summary>
        /// The active penalties of the shift's employee type, which the engine applies.
        /// </summary>
        public List<Penalty> Penalties { get; private set; }

        public List<PayrollActivity> Payroll { get; private set; }
        public List<PayrollWarning> Warnings { get; private set; }

        public bool HasWarnings
        {
            get { return Warnings.Count > 0; }
        }

        public bool IsPublicHoliday
        {
            get { return PayrollDate != null && PayrollDate.IsPublicHoliday; }
        }

        /// <summary>
        /// The times the shift is costed on.
        /// </summary>
        public RosterDateTime Times
        {
            get { return CostType == CostType.Actual ? Actual : Scheduled; }
        }

        public bool IsValid
        {
            get { return Times.IsValid; }
        }

        public DateTime StartTime
        {
            get { return Times.Clock.Start; }
        }

        public DateTime EndTime
        {
            get { return Times.Clock.End; }
        }

        public TimeSpan Duration
        {
            get { return Times.Clock.Duration; }
        }

        public RosterTimeSpan Break1
        {
            get { return Times.Break1; }
        }

        public RosterTimeSpan Break2
        {
            get { return Times.Break2; }
        }

        public RosterTimeSpan Break3
        {
            get { return Times.Break3; }
        }

        /// <summary>
        /// The paid hours of the costed times: the clock time less its unpaid breaks.
        /// </summary>
        public decimal TotalHours
        {
            get { return PaidHours(CostType); }
        }

        public decimal TotalCost
        {
            get { return Payroll.Sum(o => o.PayItemAmount); }
        }

        /// <summary>
        /// The paid hours of the scheduled or the actual times.
        /// </summary>
        public decimal PaidHours(CostType costType)
        {
            RosterDateTime times = costType == CostType.Actual ? Actual : Scheduled;
            if (times == null || !times.IsValid) return 0m;
            double minutes = times.Clock.Duration.TotalMinutes;
            foreach (RosterTimeSpan span in new[] { times.Break1, times.Break2, times.Break3 })
            {
                if (span != null && span.IsValid && !span.IsPaid)
                    minutes -= Overlap(times.Clock, span).TotalMinutes;
            }
            return Math.Round((decimal)minutes / 60m, 4);
        }

        /// <summary>
        /// The time the two spans share.
        /// </summary>
        internal static TimeSpan Overlap(RosterTimeSpan a, RosterTimeSpan b)
        {
            RosterTimeSpan shared = OverlapSpan(a, b);
            return shared.End > shared.Start ? shared.Duration : TimeSpan.Zero;
        }

        internal static RosterTimeSpan OverlapSpan(RosterTimeSpan a, RosterTimeSpan b)
        {
            return new RosterTimeSpan(a.Start > b.Start ? a.Start : b.Start, a.End < b.End ? a.End : b.End);
        }

        public override string ToString()
        {
            return string.Format("{0:d} {1:t} - {2:t} {3}", RosterDetailDate, StartTime, EndTime, Area == null ? string.Empty : Area.Description);
        }
    }
}
