using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// The group's messages to employees (EmployeeMessages): the sent ones by sender and the
    /// user's drafts, with the selected message's recipients; new, edit (a draft), forward (a sent
    /// message, as a new one), retract (a sent message) and delete (a draft).
    /// </summary>
    public class SentMessageListPresenter : IDisposable
    {
        /// <summary>
        /// Rights of "Employee Messages": Edit, Delete, Create, and the item's whole right, that
        /// shows every sender's messages.
        /// </summary>
        private const int MessagesEdit = 153, MessagesDelete = 154, MessagesCreate = 155, MessagesAll = 157;

        private readonly ISentMessageListView m_view;
        private readonly IEmployeeMessageEditView m_editView;
        private readonly IEmployeeMessageManager m_messageManager;
        private readonly ISecurityUserManager m_userManager;
        private readonly IEmployeeManager m_employeeManager;
        private readonly IConfiguration m_configuration;
        private readonly SecurityManager m_security;
        private readonly SecurityUser m_user;

        public SentMessageListPresenter(ISentMessageListView view, IEmployeeMessageEditView editView, IEmployeeMessageManager messageManager, ISecurityUserManager userManager,
            IEmployeeManager employeeManager, IConfiguration configuration, SecurityManager security, SecurityUser user)
        {
            m_view = view;
            m_editView = editView;
            m_messageManager = messageManager;
            m_userManager = userManager;
            m_employeeManager = employeeManager;
            m_configuration = configuration;
            m_security = security;
            m_user = user;
        }

        private Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public bool Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                m_view.IsAddEnabled = m_security.HasAccessTo(MessagesCreate);
                m_view.IsEditEnabled = m_security.HasAccessTo(MessagesEdit);
                m_view.IsRetractEnabled = m_security.HasAccessTo(MessagesDelete);
                m_view.Administrator = m_security.HasAccessTo(MessagesAll);
                // Without the whole right the sender list holds the user alone.
                foreach (SecurityUser user in m_view.Administrator ? m_userManager.RetrieveList() : new[] { m_user })
                    m_view.AddSecurityUser(user);
                m_view.IsDisplayingSentMessages = true;
                m_view.IsUserSelectionVisible = m_view.Administrator;
                LoadMessages();
                m_view.CurrentUser = m_user;
                return m_view.Display();
            }
            finally
            {
                m_view.DetachPresenter();
            }
        }

        /// <summary>
        /// Sent (and retracted) messages of the chosen sender, or the user's own drafts. The
        /// view's bucket rows (null) are left to the view.
        /// </summary>
        public bool IsVisible(EmployeeMessage message)
        {
            if (message == null) return true;
            if (!m_view.IsDisplayingSentMessages)
                return message.SentStatus == EmployeeMessageSentStatus.Draft && message.Sender.Id == m_user.Id;
            SecurityUser sender = m_view.CurrentUser;
            return message.SentStatus != EmployeeMessageSentStatus.Draft && (sender == null || message.Sender.Id == sender.Id);
        }

        public void SelectMessage(EmployeeMessage message)
        {
            List<EmployeeMessageRecipient> recipients = m_messageManager.RetrieveRecipients(message.Id).ToList();
            // Kept on the message for its printout.
            if (!message.Recipients.Any())
                recipients.ForEach(message.AddRecipient);
            m_view.SetRecipientList(recipients);
        }

        public void NewMessage()
        {
            Edit(Copy(null, Guid.NewGuid()), new Guid[0]);
        }

        public void EditMessage(EmployeeMessage message)
        {
            Edit(Copy(message, message.Id), m_messageManager.RetrieveRecipients(message.Id).Select(r => r.Id));
        }

        /// <summary>
        /// A new message with the sent one's subject and body, to recipients chosen again.
        /// </summary>
        public void ForwardMessage(EmployeeMessage message)
        {
            Edit(Copy(message, Guid.NewGuid()), new Guid[0]);
        }

        public void RetractMessage(EmployeeMessage message)
        {
            message.SentStatus = EmployeeMessageSentStatus.Retracted;
            message.RetractedDate = DateTime.Now;
            message.Retractor = m_user;
            m_messageManager.Retract(message);
            LoadMessages();
        }

        public void DeleteMessage(EmployeeMessage message)
        {
            m_messageManager.Delete(message.Id);
            LoadMessages();
        }

        public void Dispose()
        {
        }

        private void Edit(EmployeeMessage message, IEnumerable<Guid> recipients)
        {
            HashSet<Guid> chosen = new HashSet<Guid>(recipients);
            List<Employee> employees = m_employeeManager.RetrieveSummaryList(GroupId, m_user.Id, false);
            if (!m_editView.Display(message, employees, chosen)) return;
            message.MessageDate = DateTime.Now;
            message.SentStatus = m_editView.IsSending ? EmployeeMessageSentStatus.Sent : EmployeeMessageSentStatus.Draft;
            foreach (Employee employee in employees.Where(e => chosen.Contains(e.Id)))
                message.AddRecipient(new EmployeeMessageRecipient { Id = employee.Id, Description = employee.ToString() });
            m_messageManager.Save(message);
            LoadMessages();
        }

        /// <summary>
        /// The message's fields under the Id, sent by the user, without recipients (a fresh
        /// draft when message is null).
        /// </summary>
        private EmployeeMessage Copy(EmployeeMessage message, Guid id)
        {
            EmployeeMessage copy = new EmployeeMessage { Id = id, GroupId = GroupId, MessageDate = DateTime.Now, Sender = m_user, SentStatus = EmployeeMessageSentStatus.Draft };
            if (message != null)
            {
                copy.MessageType = message.MessageType;
                copy.Importance = message.Importance;
                copy.Subject = message.Subject;
                copy.Body = message.Body;
                copy.MessageExpiry = message.MessageExpiry;
            }
            return copy;
        }

        private void LoadMessages()
        {
            m_view.BeginUpdate();
            try
            {
                m_view.ClearMessageList();
                foreach (EmployeeMessage message in m_messageManager.RetrieveList(GroupId))
                    m_view.AddMessage(message);
                m_view.Filter();
            }
            finally
            {
                m_view.EndUpdate();
            }
        }
    }
}
