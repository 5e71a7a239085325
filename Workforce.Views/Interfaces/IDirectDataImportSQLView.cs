using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The SQL of a direct database import, with the column aliases the SQL's result is read by.
    /// </summary>
    public interface IDirectDataImportSQLView
    {
        bool RequiresSave { get; set; }
        string SQL { get; set; }
        void AddColumnAlias(string alias);
        void ClearColumnAliasList();
        void AttachPresenter(DataImportPresenter presenter);
        void RemovePresenter();
        void Display();
    }
}
