using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// Records changes to shifts' actual times (table AuditTAAdjustments).
    /// </summary>
    public interface ITimeAttendanceAdjustmentManager
    {
        void WriteAdjustment(TimeAttendanceAdjustment adjustment);
    }
}
