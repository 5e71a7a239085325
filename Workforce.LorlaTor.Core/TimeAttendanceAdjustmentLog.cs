/*
 * Records before-and-after copies of shift actual times in memory. A caller calls StartAdjustment
 * before changing RosterDetail.Actual and passes the result to FinaliseAdjustment after the
 * change. Only FinaliseAdjustment checks IsEnabled, and only it adds to the list that
 * RetrieveAdjustments returns.
 */
using System;
using System.Collections.Generic;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Collects the changes made to shifts' actual times: StartAdjustment takes the times before,
    /// FinaliseAdjustment those after. When not enabled (the ActualAuditEnabled setting) nothing is
    /// kept.
    /// </summary>
    public class TimeAttendanceAdjustmentLog
    {
        private readonly List<TimeAttendanceAdjustment> m_adjustments = new List<TimeAttendanceAdjustment>();

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Builds the record without adding it anywhere or checking IsEnabled. A null reason, area
        /// or employee becomes Guid.Empty, and Initial is a deep copy, so later edits to Actual
        /// leave it as it was.
        /// </summary>
        public TimeAttendanceAdjustment StartAdjustment(RosterDetail rosterDetail, TimeAttendanceAdjustmentType type, ICode reason, Guid userId, TimeAttendanceAdjustmentSource source)
        {
            return new TimeAttendanceAdjustment
            {
                Id = Guid.NewGuid(),
                UserId = userId,
                Source = source,
                AdjustmentType = type,
                AdjustReasonId = reason == null ? Guid.Empty : reason.Id,
                AreaId = rosterDetail.Area == null ? Guid.Empty : rosterDetail.Area.Id,
                EmployeeId = rosterDetail.Employee == null ? Guid.Empty : rosterDetail.Employee.Id,
                RosterDetailId = rosterDetail.Id,
                Initial = rosterDetail.Actual == null ? new RosterDateTime() : rosterDetail.Actual.Clone()
            };
        }

        public void FinaliseAdjustment(RosterDetail rosterDetail, TimeAttendanceAdjustment adjustment)
        {
            // When disabled, Adjusted stays unset and the adjustment is dropped.
            if (!IsEnabled) return;
            adjustment.Adjusted = rosterDetail.Actual == null ? new RosterDateTime() : rosterDetail.Actual.Clone();
            adjustment.AuditDateTime = DateTime.Now;
            // Nothing checks for duplicates, so finalising the same adjustment twice adds it
            // twice.
            m_adjustments.Add(adjustment);
        }

        public IEnumerable<TimeAttendanceAdjustment> RetrieveAdjustments()
        {
            // Returns the live list rather than a copy, so adjustments finalised later appear in
            // it, and adding one while it is being enumerated makes the enumeration throw.
            return m_adjustments;
        }
    }
}
