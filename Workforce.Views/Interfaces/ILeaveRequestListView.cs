/*
 * Contract for the leave request list screen. The presenter attaches itself, sets up the grid and
 * loads its status and request-type lookups, adds requests one at a time, and sorts, filters or
 * clears the selection through these calls.
 */
using System.Collections.ObjectModel;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The list of leave requests that LeaveRequestListPresenter fills and shows.
    /// </summary>
    public interface ILeaveRequestListView
    {
        bool IsEditEnabled { get; set; }
        bool Display();
        void AttachPresenter(LeaveRequestListPresenter presenter);
        void DetachPresenter();
        void BeginUpdate();
        void EndUpdate();
        void UnselectAll();
        void SetupGrid();
        void SortGrid();
        void FilterGrid();
        void LoadStatuses();
        void LoadRequestTypes(Collection<DayType> types);
        void AddLeaveRequest(EmployeeLeaveRequest request);
    }
}
