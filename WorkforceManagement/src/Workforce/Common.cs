// The project's namespace Workforce.Common: LeaveRequestListView imports it and uses no type from
// it, and no file declares it.
namespace Workforce.Common
{
}
