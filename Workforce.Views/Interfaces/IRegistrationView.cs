using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The registration screen: the group's registration details and the registration server's answer.
    /// </summary>
    public interface IRegistrationView
    {
        void AttachPresenter(RegistrationPresenter presenter);
        void RemovePresenter();
        void Display();
        /// <summary>Adds a line of the details that Register sends.</summary>
        void AddDetail(string name, string value);
        /// <summary>Shows the answer to a registration.</summary>
        void ShowResult(string text, bool isRegistered);
    }
}
