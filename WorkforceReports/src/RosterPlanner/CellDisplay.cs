/*
 * Each member is a distinct power of two, so one cell value can combine several display states
 * with bitwise OR, and None means no bit is set.
 */
using System;

namespace Workforce.Reports.RosterPlanner
{
    /// <summary>
    /// Binary flags for cell display
    /// </summary>
	[Flags]
    public enum CellDisplay
    {
        None            = 0,
        Worked          = 1,
        Break           = 2,
        Conflict        = 4,
        ScheduledWork   = 8,
        ScheduledBreak  = 16,
        PaidBreak       = 32,
        ScheduledPaidBreak = 64
    }
}
