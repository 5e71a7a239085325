/*
 * Contract for the sent-message screen. It switches between sent messages and drafts, keeps a list
 * of security users next to the current user, and shows the recipients of the chosen message.
 */
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The messages sent to employees and the drafts, with the selected message's recipients, that
    /// SentMessageListPresenter fills.
    /// </summary>
    public interface ISentMessageListView
    {
        bool IsAddEnabled { get; set; }
        bool IsEditEnabled { get; set; }
        bool IsRetractEnabled { get; set; }
        bool Administrator { get; set; }
        bool IsDisplayingSentMessages { get; set; }
        bool IsUserSelectionVisible { get; set; }
        SecurityUser CurrentUser { get; set; }
        bool Display();
        void AttachPresenter(SentMessageListPresenter presenter);
        void DetachPresenter();
        void BeginUpdate();
        void EndUpdate();
        void AddSecurityUser(SecurityUser user);
        void AddMessage(EmployeeMessage message);
        void ClearMessageList();
        void Filter();
        void SetRecipientList(IEnumerable<EmployeeMessageRecipient> recipients);
        /// <summary>
        /// Unlike the roster wizard's DisplayWarning, this one takes a caption as well as the text.
        /// </summary>
        void DisplayWarning(string text, string caption);
    }
}
