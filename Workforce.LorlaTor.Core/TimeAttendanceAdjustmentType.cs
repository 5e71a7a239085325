namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// What changed a shift's actual times (AuditTAAdjustments.AdjustmentType).
    /// </summary>
    public enum TimeAttendanceAdjustmentType
    {
        Edited,
        AddedWithLeave
    }
}
