namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Where a change to a shift's actual times was made (AuditTAAdjustments.SourceId).
    /// </summary>
    public enum TimeAttendanceAdjustmentSource
    {
        RosterEditor,
        EmployeeLeaveAddRemove
    }
}
