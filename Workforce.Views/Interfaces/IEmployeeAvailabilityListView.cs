using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The employees who could work a shift, with their suitability; one or several are selected.
    /// </summary>
    public interface IEmployeeAvailabilityListView
    {
        void AttachPresenter(EmployeeAvailabilityListPresenter presenter);

        void RemovePresenter();

        /// <summary>True when the list is closed with Select (or a pick in single-select mode).</summary>
        bool Display();

        void BeginUpdate();

        void EndUpdate();

        void SetupStyles();

        void AddRecord(EmployeeAvailabilityRecord record);

        void SortGrid();

        /// <summary>Shows each record's row as the presenter's IsVisible says.</summary>
        void Filter();

        void SelectRecord(EmployeeAvailabilityRecord record);

        void DeselectRecord(EmployeeAvailabilityRecord record);

        /// <summary>Set before records are added: whether the wage rate is shown.</summary>
        bool CanViewFinancials { get; set; }

        bool SingleSelectMode { get; set; }
    }
}
