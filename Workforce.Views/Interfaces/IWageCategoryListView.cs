using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The list of wage categories (wage rates); New and Edit open the editor.
    /// </summary>
    public interface IWageCategoryListView
    {
        void AttachPresenter(WageCategoryEditorListPresenter presenter);

        void RemovePresenter();

        void Display();

        void Clear();

        void AddWageCategory(WageRate wageRate);
    }
}
