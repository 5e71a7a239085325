/*
 * Translates leave-request statuses received in the cloud's numbering into the local
 * EmployeeLeaveRequestApprovalStatus values through one static switch, merging some cloud states
 * on the way.
 */
using Workforce.LorlaTor.Core;

namespace WorkforceTcpServer.Events.Extensions
{
    #region enums

    public enum CloudLeaveRequestStatus
    {
        Pending = 0,
        Approved,
        NotApproved,
        Cancelled,
        Removed
    }

    #endregion
    public static class LeaveRequestExtensions
    {
        public static EmployeeLeaveRequestApprovalStatus LeaveRequestStatusFromCloudStatus(CloudLeaveRequestStatus cloudLeaveRequestStatus)
        {
            switch (cloudLeaveRequestStatus)
            {
                case CloudLeaveRequestStatus.Approved:
                    return EmployeeLeaveRequestApprovalStatus.Approved;
                case CloudLeaveRequestStatus.NotApproved:
                    return EmployeeLeaveRequestApprovalStatus.NotApproved;
                case CloudLeaveRequestStatus.Cancelled:
                // Both cancelled and removed requests map to Cancelled, so the difference between
                // them is not kept locally.
                case CloudLeaveRequestStatus.Removed:
                    return EmployeeLeaveRequestApprovalStatus.Cancelled;
                case CloudLeaveRequestStatus.Pending:
                // Pending and any undefined numeric value cast to the enum fall through to
                // Pending.
                default:
                    return EmployeeLeaveRequestApprovalStatus.Pending;
            }
        }
    }
}
