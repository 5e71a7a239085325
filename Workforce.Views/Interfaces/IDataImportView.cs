using Workforce.LorlaTor.Services.Imports;
using Workforce.LorlaTor.Services.Imports.Employees;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The data import screen: record type, import type, file name (or connection string), and
    /// the records read, marked Error, Pending or Terminated.
    /// </summary>
    public interface IDataImportView
    {
        GenericImportRecordType RecordType { get; set; }
        GenericImportTypeCode Code { get; set; }
        bool RequiresSave { get; set; }
        string Filename { get; set; }
        void AddEmployeeImportRecord(EmployeeImportRecord record);
        void AttachPresenter(DataImportPresenter presenter);
        void RemovePresenter();
        void BeginUpdate();
        void EndUpdate();
        void Display();
        void DisplayError(string text, string caption);
        void DisplayMessage(string text, string caption);
        void InitialiseEmployeeImportGrid();
        /// <summary>Fills the record type and import type lists from the presenter.</summary>
        void LoadControls();
    }
}
