/*
 * Reads and writes employee messages and the per-employee rows of who each message went to.
 * RetrieveList and RetrieveRecipients each run one query and map every row into a new object. Save
 * upserts the message and then rebuilds its recipient rows. Retract touches only the status and
 * retraction columns, and Delete removes recipients before the message. Save and Delete run their
 * statements inside one TransactionScope, so either all of their changes persist or none do.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The messages sent to employees (table EmployeeMessages; the body is its Message column) and
    /// their recipients (table EmployeeMessageRecipients, a row per employee).
    /// </summary>
    public class EmployeeMessageDbManager : BaseDBManager, IEmployeeMessageManager
    {
        public EmployeeMessageDbManager()
        {
        }

        public EmployeeMessageDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<EmployeeMessage> RetrieveList(Guid groupId)
        {
            // Returns one group's messages, newest MessageDate first. The LEFT JOIN keeps a
            // message whose sender has no SecUser row; its Sender then carries the stored id with
            // no user name found. Retractor stays null when RetractedSecUserId is null and
            // otherwise holds only that id.
            return DbQuery.Read(this,
                "SELECT m.Id, m.GroupId, m.MessageDate, m.MessageType, m.Importance, m.Subject, m.Message, m.FromSecUserId, u.UserName, m.MessageExpiry, m.SentStatus, m.RetractedDate, m.RetractedSecUserId " +
                "FROM EmployeeMessages m LEFT JOIN SecUser u ON u.Id=m.FromSecUserId WHERE m.GroupId=@GroupId ORDER BY m.MessageDate DESC",
                r => new EmployeeMessage
                {
                    Id = r.Get<Guid>("Id"),
                    GroupId = r.Get<Guid>("GroupId"),
                    MessageDate = r.Get<DateTime>("MessageDate"),
                    MessageType = r.Get<EmployeeMessageType>("MessageType"),
                    Importance = r.Get<EmployeeMessageImportance>("Importance"),
                    Subject = r.Get<string>("Subject"),
                    Body = r.Get<string>("Message"),
                    Sender = new SecurityUser { Id = r.Get<Guid>("FromSecUserId"), UserName = r.Get<string>("UserName") },
                    MessageExpiry = r.Get<DateTime>("MessageExpiry"),
                    SentStatus = r.Get<EmployeeMessageSentStatus>("SentStatus"),
                    RetractedDate = r.Get<DateTime>("RetractedDate"),
                    Retractor = r.Get<Guid?>("RetractedSecUserId") == null ? null : new SecurityUser { Id = r.Get<Guid>("RetractedSecUserId") }
                }, "@GroupId", groupId);
        }

        public IEnumerable<EmployeeMessageRecipient> RetrieveRecipients(Guid messageId)
        {
            // Returns one message's recipients, sorted by last name and then first name. The
            // joined name is trimmed, so a blank first or last name leaves no stray leading or
            // trailing space.
            return DbQuery.Read(this,
                "SELECT r.EmployeeId, e.FirstName, e.LastName, r.Status, r.LastActionDate, r.IgnoredCount FROM EmployeeMessageRecipients r LEFT JOIN Employee e ON e.ID=r.EmployeeId " +
                "WHERE r.MessageId=@MessageId ORDER BY e.LastName, e.FirstName",
                r => new EmployeeMessageRecipient
                {
                    Id = r.Get<Guid>("EmployeeId"),
                    Description = (r.Get<string>("FirstName") + " " + r.Get<string>("LastName")).Trim(),
                    Status = r.Get<EmployeeMessageReadStatus>("Status"),
                    LastActionDate = r.Get<DateTime>("LastActionDate"),
                    IgnoredCount = r.Get<int>("IgnoredCount")
                }, "@MessageId", messageId);
        }

        public void Save(EmployeeMessage message)
        {
            // Alternating name/value pairs that both the UPDATE and the INSERT below use, so the
            // two write the same values. A null Subject or Body is stored as an empty string, and
            // the enums are stored as their byte values.
            object[] parameters =
            {
                "@Id", message.Id, "@GroupId", message.GroupId, "@MessageDate", message.MessageDate, "@MessageType", (byte)message.MessageType,
                "@Importance", (byte)message.Importance, "@Subject", message.Subject ?? string.Empty, "@Message", message.Body ?? string.Empty,
                "@FromSecUserId", message.Sender.Id, "@MessageExpiry", DBUtilities.NullIfDefault(message.MessageExpiry), "@SentStatus", (byte)message.SentStatus
            };
            // If any statement throws, Complete is never reached, and disposing the scope rolls
            // back the message and recipient changes together.
            using (TransactionScope scope = new TransactionScope())
            {
                // Upsert: the UPDATE runs first, and the message is inserted only when the UPDATE
                // matched no row (returned 0). GroupId is written only on insert, so saving an
                // existing message never moves it to another group.
                if (DbQuery.Execute(this, "UPDATE EmployeeMessages SET MessageDate=@MessageDate, MessageType=@MessageType, Importance=@Importance, Subject=@Subject, Message=@Message, " +
                    "FromSecUserId=@FromSecUserId, MessageExpiry=@MessageExpiry, SentStatus=@SentStatus WHERE Id=@Id", parameters) == 0)
                {
                    DbQuery.Execute(this, "INSERT INTO EmployeeMessages (Id, GroupId, MessageDate, MessageType, Importance, Subject, Message, FromSecUserId, MessageExpiry, SentStatus) " +
                        "VALUES (@Id, @GroupId, @MessageDate, @MessageType, @Importance, @Subject, @Message, @FromSecUserId, @MessageExpiry, @SentStatus)", parameters);
                }
                // Recipients are replaced wholesale: every existing row for the message is deleted
                // and each entry in message.Recipients is inserted again. Dropping a recipient
                // from the list therefore deletes its row, and an empty list leaves the message
                // with none.
                DbQuery.Execute(this, "DELETE FROM EmployeeMessageRecipients WHERE MessageId=@MessageId", "@MessageId", message.Id);
                foreach (EmployeeMessageRecipient recipient in message.Recipients)
                {
                    DbQuery.Execute(this, "INSERT INTO EmployeeMessageRecipients (MessageId, EmployeeId, Status, LastActionDate, IgnoredCount) VALUES (@MessageId, @EmployeeId, @Status, @LastActionDate, @IgnoredCount)",
                        "@MessageId", message.Id, "@EmployeeId", recipient.Id, "@Status", (byte)recipient.Status,
                        "@LastActionDate", DBUtilities.NullIfDefault(recipient.LastActionDate), "@IgnoredCount", (byte)recipient.IgnoredCount);
                }
                scope.Complete();
            }
        }

        public void Retract(EmployeeMessage message)
        {
            // Writes only SentStatus and the retraction columns and leaves the body and recipients
            // alone. RetractedSecUserId is sent as null when the message has no Retractor.
            DbQuery.Execute(this, "UPDATE EmployeeMessages SET SentStatus=@SentStatus, RetractedDate=@RetractedDate, RetractedSecUserId=@RetractedSecUserId WHERE Id=@Id",
                "@Id", message.Id, "@SentStatus", (byte)message.SentStatus, "@RetractedDate", DBUtilities.NullIfDefault(message.RetractedDate),
                "@RetractedSecUserId", message.Retractor == null ? null : DBUtilities.NullIfDefault(message.Retractor.Id));
        }

        public void Delete(Guid messageId)
        {
            // Recipient rows are deleted first, inside the same transaction, so no recipient row
            // is left for a message that no longer exists.
            using (TransactionScope scope = new TransactionScope())
            {
                DbQuery.Execute(this, "DELETE FROM EmployeeMessageRecipients WHERE MessageId=@MessageId", "@MessageId", messageId);
                DbQuery.Execute(this, "DELETE FROM EmployeeMessages WHERE Id=@MessageId", "@MessageId", messageId);
                scope.Complete();
            }
        }
    }
}
