/*
 * Checks the sent-message list presenter against a freshly installed database. The test seeds one
 * user group with two users, one employee and three messages: a sent message and a draft from the
 * current user, and a sent message from the other user. It then builds the presenter over a fake
 * list view and a fake edit view. The scripted steps run inside the fake list view's Display, so
 * they act through the attached presenter. At each stage they take a snapshot of what the
 * presenter's IsVisible lets through, and the asserts compare those snapshots with the rows left
 * in the database.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Database;
using Workforce.Tests.Helpers;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// The sent-message list (SentMessageListPresenter) on a database with two users' messages to
    /// an employee, through a view that records what the presenter shows.
    /// </summary>
    public class SentMessageListTests
    {
        /// <summary>
        /// Records what the presenter gives it. The flag properties are plain storage that the
        /// presenter sets and the asserts read, except IsDisplayingSentMessages, which the steps
        /// flip to switch the list Shown reports between sent messages and drafts.
        /// </summary>
        private class FakeListView : ISentMessageListView
        {
            public SentMessageListPresenter Presenter;
            public Action<FakeListView> Actions;
            public readonly List<EmployeeMessage> Messages = new List<EmployeeMessage>();
            public List<EmployeeMessageRecipient> Recipients;
            public bool IsAddEnabled { get; set; }
            public bool IsEditEnabled { get; set; }
            public bool IsRetractEnabled { get; set; }
            public bool Administrator { get; set; }
            public bool IsDisplayingSentMessages { get; set; }
            public bool IsUserSelectionVisible { get; set; }
            public SecurityUser CurrentUser { get; set; }
            /// <summary>
            /// Runs the scripted steps synchronously and reports success; Actions must be set
            /// before the presenter displays the view, or this throws.
            /// </summary>
            public bool Display() { Actions(this); return true; }
            public void AttachPresenter(SentMessageListPresenter presenter) { Presenter = presenter; }
            public void DetachPresenter() { Presenter = null; }
            public void BeginUpdate() { }
            public void EndUpdate() { }
            public void AddSecurityUser(SecurityUser user) { }
            public void AddMessage(EmployeeMessage message) { Messages.Add(message); }
            public void ClearMessageList() { Messages.Clear(); }
            public void Filter() { }
            /// <summary>
            /// Copied into a list at once, so the asserts read the recipients as they were given
            /// and not a sequence evaluated later.
            /// </summary>
            public void SetRecipientList(IEnumerable<EmployeeMessageRecipient> recipients) { Recipients = recipients.ToList(); }
            public void DisplayWarning(string text, string caption) { }
            /// <summary>
            /// Subjects of the held messages that the presenter's IsVisible accepts, in the order
            /// they were added; needs the presenter to be attached.
            /// </summary>
            public string[] Shown() { return Messages.Where(Presenter.IsVisible).Select(m => m.Subject).ToArray(); }
        }

        /// <summary>
        /// Stands in for the message editor when forwarding: it always reports sending and
        /// confirms, and it adds the one employee whose Id equals Recipient to the recipient set.
        /// </summary>
        private class FakeEditView : IEmployeeMessageEditView
        {
            public Guid Recipient;
            public bool IsSending { get { return true; } }
            public bool Display(EmployeeMessage message, IEnumerable<Employee> employees, ICollection<Guid> recipients)
            {
                // Single throws unless the offered employees hold exactly one match, so a forward
                // that offers the wrong employees fails here.
                recipients.Add(employees.Single(e => e.Id == Recipient).Id);
                return true;
            }
        }

        private static object Scalar(string cs, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void SentMessagesAreListedRetractedDeletedAndForwarded()
        {
            // Eight hex characters of a new Guid give each run its own catalog; the global
            // connection string is set before the managers below, which are built without one.
            string cs = SqlStandIn.InstallWorkforce("Messages" + Guid.NewGuid().ToString("N").Substring(0, 8));
            BaseDBManager.GlobalConnectionString = cs;
            Guid group = Guid.NewGuid(), employee = Guid.NewGuid(), me = Guid.NewGuid(), other = Guid.NewGuid();
            Guid sent = Guid.NewGuid(), draft = Guid.NewGuid(), othersSent = Guid.NewGuid();
            // The group's access key is the support user's key, the same key the security token is
            // given further down.
            Scalar(cs, "INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, 'All', @p1); INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p2, @p0, 'manager', 'x'); " +
                "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p3, @p0, 'other', 'x')", Guid.NewGuid(), SecurityUser.SupportUser.Group.AccessKey, me, other);
            // One Guid keys the area, code, tax scale and working-hours rows, so every foreign key
            // on the employee points at them; the calendar subquery assumes the install leaves a
            // single Calendar row.
            Scalar(cs, "INSERT INTO Area (ID, Description, GroupId) VALUES (@p0, 'Group', @p0); INSERT INTO Code (ID, Description) VALUES (@p0, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@p0, 'Tax'); " +
                "INSERT INTO WorkingHours (WorkingHoursId) VALUES (@p0); INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, WorkTypeId, TaxId, WorkingHoursId, CalendarId) " +
                "VALUES (@p1, @p0, @p0, 'Ann', 'Lee', '1 Road', @p0, 2, 1, @p0, @p0, (SELECT Id FROM Calendar))", group, employee);
            // Parameters are, in order, id, group, date, subject, sender and sent status; type and
            // importance are fixed at 0.
            string insert = "INSERT INTO EmployeeMessages (Id, GroupId, MessageDate, MessageType, Importance, Subject, Message, FromSecUserId, SentStatus) VALUES (@p0, @p1, @p2, 0, 0, @p3, 'Body', @p4, @p5)";
            Scalar(cs, insert, sent, group, DateTime.Today.AddDays(-1), "Roster out", me, (int)EmployeeMessageSentStatus.Sent);
            Scalar(cs, insert, draft, group, DateTime.Today, "Unfinished", me, (int)EmployeeMessageSentStatus.Draft);
            // The other user's message must appear in neither list the steps record.
            Scalar(cs, insert, othersSent, group, DateTime.Today.AddDays(-40), "From other", other, (int)EmployeeMessageSentStatus.Sent);
            // IgnoredCount 2 must come back on the recipient the view is given.
            Scalar(cs, "INSERT INTO EmployeeMessageRecipients (MessageId, EmployeeId, Status, IgnoredCount) VALUES (@p0, @p1, 0, 2)", sent, employee);

            IConfiguration settings = new BaseConfiguration();
            settings.SetProperty(SiteSettingConfigSwitches.GroupId, group);
            SecurityManager security = new SecurityManager(new WorkforcePermissionDictionary());
            security.SetUserToken(new UserToken(SecurityUser.SupportUser.Group.AccessKey) { Id = me });
            SecurityUser user = new SecurityUser { Id = me, UserName = "manager" };
            string[] shownSent = null, shownDrafts = null, afterward = null;
            FakeListView view = new FakeListView
            {
                Actions = v =>
                {
                    // Snapshot of the sent list before anything changes.
                    shownSent = v.Shown();
                    EmployeeMessage message = v.Messages.Single(m => m.Id == sent);
                    // The asserts on Recipients rely on the presenter having filled them by the
                    // time Display returns.
                    v.Presenter.SelectMessage(message);
                    v.IsDisplayingSentMessages = false;
                    shownDrafts = v.Shown();
                    // Deleting the draft must remove its row, which the count query checks.
                    v.Presenter.DeleteMessage(v.Messages.Single(m => m.Id == draft));
                    // Switched back to sent messages before forwarding, so the new copy counts in
                    // the final snapshot.
                    v.IsDisplayingSentMessages = true;
                    v.Presenter.ForwardMessage(message);
                    // Looked up again rather than reusing message, so that the object retracted is
                    // the one the list holds now.
                    v.Presenter.RetractMessage(v.Messages.Single(m => m.Id == sent));
                    // Expected to show both the retracted original and the forwarded copy, each
                    // with the subject Roster out.
                    afterward = v.Shown();
                }
            };
            new SentMessageListPresenter(view, new FakeEditView { Recipient = employee }, new EmployeeMessageDbManager(), new SecurityUserDbManager(), new EmployeeDbManager(), settings, security, user).Display();

            Assert.True(view.Administrator && view.IsRetractEnabled);
            Assert.Equal(new[] { "Roster out" }, shownSent);
            Assert.Equal(new[] { "Unfinished" }, shownDrafts);
            Assert.Equal("Ann Lee", view.Recipients.Single().Description);
            Assert.Equal(2, view.Recipients.Single().IgnoredCount);
            Assert.Equal(new[] { "Roster out", "Roster out" }, afterward);
            Assert.Equal(0, (int)Scalar(cs, "SELECT COUNT(*) FROM EmployeeMessages WHERE Id=@p0", draft));
            // Matches only if the retract stored the current user as RetractedSecUserId.
            Assert.Equal((byte)EmployeeMessageSentStatus.Retracted, Convert.ToByte(Scalar(cs, "SELECT SentStatus FROM EmployeeMessages WHERE Id=@p0 AND RetractedSecUserId=@p1", sent, me)));
            // The join finds the forwarded copy: same subject, from the current user and still
            // Sent, while the original is now Retracted; the Guid cast throws if no row matches.
            Assert.Equal(employee, (Guid)Scalar(cs, "SELECT r.EmployeeId FROM EmployeeMessages m JOIN EmployeeMessageRecipients r ON r.MessageId=m.Id WHERE m.Subject='Roster out' AND m.SentStatus=@p0 AND m.FromSecUserId=@p1",
                (int)EmployeeMessageSentStatus.Sent, me));
        }
    }
}
