using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The roster editor: the roster's shifts by employee and day, their costs and warnings.
    /// </summary>
    public interface IRosterEditorView
    {
        void AttachPresenter(RosterEditorPresenter presenter);
        void RemovePresenter();
        /// <summary>Shows the editor; false when it closes without a roster.</summary>
        bool Show();
        /// <summary>Shows the presenter's roster, shifts, costs and warnings again.</summary>
        void Refresh();
        void DisplayWarning(string text, string caption);
    }
}
