/*
 * Holds one roster shift with paired scheduled and actual values for employee type, classification
 * code, duty code and times, and CurrentEmployeeTypeId picks between the employee type pair by
 * UseActual.
 */
using System;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// A shift of a roster (table RosterDetail), as scheduled and as worked. UseActual picks which
    /// of the two employee types is the current one.
    /// </summary>
    public class RosterDetail
    {
        public Guid Id { get; set; }
        public Guid RosterId { get; set; }
        public Guid ActualEmployeeTypeId { get; set; }
        public Guid ScheduledEmployeeTypeId { get; set; }
        public Guid ScheduledClassificationCodeId { get; set; }
        public Guid ActualClassificationCodeId { get; set; }
        public Area Area { get; set; }
        public bool IsApproved { get; set; }
        public bool Worked { get; set; }
        /// <summary>
        /// Only CurrentEmployeeTypeId reads this here; the classification code and duty code pairs
        /// are not chosen by it.
        /// </summary>
        public bool UseActual { get; set; }
        public DateTime RosterDetailDate { get; set; }
        public decimal BaseHourlyRate { get; set; }
        public decimal AppliedWageRate { get; set; }
        /// <summary>
        /// Actual and Scheduled start null, since nothing here sets them;
        /// TimeAttendanceAdjustmentLog checks Actual for null before copying it.
        /// </summary>
        public RosterDateTime Actual { get; set; }
        public RosterDateTime Scheduled { get; set; }
        public SecurityUser EarlyStartApprovedByUser { get; set; }
        public SecurityUser LateFinishApprovedByUser { get; set; }
        public Leave NotAvailable { get; set; }
        public int Status { get; set; }
        public int SourceExternal { get; set; }
        public DateTime ApproveDateTime { get; set; }
        public SecurityUser ApprovingUser { get; set; }
        public Employee Employee { get; set; }
        public ICode ActualDutyCode { get; set; }
        public ICode ScheduledDutyCode { get; set; }
        public bool UntilRequired { get; set; }
        public int AuctionId { get; set; }

        /// <summary>
        /// With UseActual true this gives ActualEmployeeTypeId, otherwise ScheduledEmployeeTypeId,
        /// even when that one is Guid.Empty and the actual id is set.
        /// </summary>
        public Guid CurrentEmployeeTypeId()
        {
            return UseActual ? ActualEmployeeTypeId : ScheduledEmployeeTypeId;
        }
    }
}
