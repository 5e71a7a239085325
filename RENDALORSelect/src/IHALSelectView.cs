/*
 * Contract for the selection dialog that the presenter drives: it shows columns and result rows,
 * search controls, a title and checked rows. Batches of changes are bracketed by BeginUpdate and
 * EndUpdate. AttachPresenter hands the view its presenter. A true result from Display is what
 * makes the presenter copy the checked rows into the model.
 */
using System;

namespace RENDALOR.Select
{
    public interface IHALSelectView
    {
        bool Display();

        void BeginUpdate();

        void EndUpdate();

        void Clear();

        void AddItem(SQLFilterResult Result);

        void SetSearchType(SQLFilterType SearchType);

        void SelectRecord(int Index);

        void RemoveSelectedRecord(int Index);

        void AddColumn(int FieldId, string ColumnName, int MinimumSize, int SuggestedSize);

        void ClearColumns();

        void UpdateItem(int Index, SQLFilterResult Result);

        void SetSearchText(string SearchText);

        void SetUserInitatedSearch(bool Enabled);

        void ClearSelection();

        void DisplayNumericUpdater(bool Enabled);

        void EnableMultiSelect(bool Enabled);

        void AttachPresenter(RENDALORSelectPresenter Presenter);

        void SetTitle(string Title);

        void SetDescription(string Description);
    }
}
