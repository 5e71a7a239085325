/*
 * Records one change to a shift's times as an audit row. The row holds the clock span and two
 * break spans, each before and after the change, and Time splits every span into a start column
 * and an end column. Missing spans become null columns rather than failing.
 */
using System;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Writes changes to shifts' actual times (table AuditTAAdjustments: the clock and two breaks
    /// before and after).
    /// </summary>
    public class TimeAttendanceAdjustmentDbManager : BaseDBManager, ITimeAttendanceAdjustmentManager
    {
        public TimeAttendanceAdjustmentDbManager()
        {
        }

        public TimeAttendanceAdjustmentDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void WriteAdjustment(TimeAttendanceAdjustment adjustment)
        {
            // A missing Initial or Adjusted is replaced by a new RosterDateTime, so the Clock and
            // Break lookups below always run on an object.
            RosterDateTime initial = adjustment.Initial ?? new RosterDateTime(), adjusted = adjustment.Adjusted ?? new RosterDateTime();
            // An empty Id gets a new Guid for the row only; unlike RosterExportDbManager.Set, it
            // is not written back onto the adjustment. Source goes in as an int and AdjustmentType
            // as a byte.
            DbQuery.Execute(this, "INSERT INTO AuditTAAdjustments (Id, UserId, SourceId, AdjustReasonId, AuditDateTime, InitialStartTime, InitialEndTime, InitialBreakStart1, InitialBreakEnd1, InitialBreakStart2, InitialBreakEnd2, " +
                "AdjStartTime, AdjEndTime, AdjBreakStart1, AdjBreakEnd1, AdjBreakStart2, AdjBreakEnd2, AreaId, EmployeeId, RosterDetailId, AdjustmentType) VALUES (@Id, @UserId, @SourceId, @AdjustReasonId, @AuditDateTime, " +
                "@InitialStartTime, @InitialEndTime, @InitialBreakStart1, @InitialBreakEnd1, @InitialBreakStart2, @InitialBreakEnd2, @AdjStartTime, @AdjEndTime, @AdjBreakStart1, @AdjBreakEnd1, @AdjBreakStart2, @AdjBreakEnd2, " +
                "@AreaId, @EmployeeId, @RosterDetailId, @AdjustmentType)",
                "@Id", adjustment.Id == Guid.Empty ? Guid.NewGuid() : adjustment.Id, "@UserId", adjustment.UserId, "@SourceId", (int)adjustment.Source,
                "@AdjustReasonId", DBUtilities.NullIfDefault(adjustment.AdjustReasonId), "@AuditDateTime", adjustment.AuditDateTime,
                "@InitialStartTime", Time(initial.Clock, true), "@InitialEndTime", Time(initial.Clock, false), "@InitialBreakStart1", Time(initial.Break1, true),
                "@InitialBreakEnd1", Time(initial.Break1, false), "@InitialBreakStart2", Time(initial.Break2, true), "@InitialBreakEnd2", Time(initial.Break2, false),
                "@AdjStartTime", Time(adjusted.Clock, true), "@AdjEndTime", Time(adjusted.Clock, false), "@AdjBreakStart1", Time(adjusted.Break1, true),
                "@AdjBreakEnd1", Time(adjusted.Break1, false), "@AdjBreakStart2", Time(adjusted.Break2, true), "@AdjBreakEnd2", Time(adjusted.Break2, false),
                "@AreaId", adjustment.AreaId, "@EmployeeId", DBUtilities.NullIfDefault(adjustment.EmployeeId),
                "@RosterDetailId", DBUtilities.NullIfDefault(adjustment.RosterDetailId), "@AdjustmentType", (byte)adjustment.AdjustmentType);
        }

        /// <summary>
        /// Picks the start or end of a span for one column. For example, Time(initial.Break1,
        /// false) gives the first break's end before the change.
        /// </summary>
        private static object Time(RosterTimeSpan span, bool start)
        {
            // A missing or invalid span makes both of its columns null, so a span's start and end
            // are either both stored or both null.
            if (span == null || !span.IsValid) return null;
            return start ? span.Start : span.End;
        }
    }
}
