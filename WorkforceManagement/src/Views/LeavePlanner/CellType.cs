/*
 * Lists the leave-planner cell kinds: none, cancelled, denied, unapproved, full- or partial-day
 * approval, rostered, blocked and public-holiday states.
 */
namespace WorkforceManagement.Views.LeavePlanner {
    enum CellType {
        None,
        Cancelled,
        Denied,
        Unapproved,
        FullDayApproval,
        PartialDayApproval,
        Rostered,
        Blocked,
        PublicHoliday,
        BlockedPublicHoliday
    }
}
