using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The database upgrade screen: a Start button, a progress bar and the upgrade's log.
    /// </summary>
    public interface IUpgradeView
    {
        void AttachPresenter(DatabaseUpgradePresenter presenter);

        void RemovePresenter();

        /// <summary>Shows the screen until the user closes it.</summary>
        void Display();

        void DisplayError(string message, string title);

        bool DisplayPrompt(string message, string title);

        void DisableControls();

        void EnableControls();

        /// <summary>0 to 100.</summary>
        void SetProgress(int percentage);

        string Title { get; set; }
    }
}
