/*
 * Keeps security groups and their users, hashing passwords before they are stored. Groups and
 * users are saved by trying an UPDATE on the Id and inserting only when no row changed. Every
 * update raises UpdateNumber, while new rows start it at 0. A user's save runs both statements in
 * one transaction, and a blank password leaves the stored one as it is.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Transactions;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The security groups (table SecUserGroup) and their users (SecUser). Passwords are stored as
    /// the upgrade's MD5 plug-in leaves them and the log on checks them.
    /// </summary>
    public class SecurityGroupDbManager : BaseDBManager, ISecurityGroupManager
    {
        /// <summary>
        /// Prefixed to every password before hashing; changing it makes no stored hash match its
        /// password again.
        /// </summary>
        private const string Salt = "SALT_PLACEHOLDER";

        public SecurityGroupDbManager()
        {
        }

        public SecurityGroupDbManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>The MD5 of salt + password in upper-case hex.</summary>
        public static string PasswordHash(string password)
        {
            // A null password adds nothing to the salt, so it hashes the salt alone.
            byte[] hash = MD5.Create().ComputeHash(Encoding.ASCII.GetBytes(Salt + password));
            StringBuilder sb = new StringBuilder();
            // Each of the 16 MD5 bytes becomes two upper-case hex digits, so the result is always
            // 32 characters. For example, the byte 10 gives "0A".
            foreach (byte b in hash) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        public IEnumerable<SecurityGroup> RetrieveGroups()
        {
            // Groups come sorted by Description. A group with no stored key gets a fresh array of
            // SecurityGroup.AccessKeyLength bytes rather than null.
            return DbQuery.Read(this, "SELECT Id, Description, AccessKey, UpdateNumber FROM SecUserGroup ORDER BY Description", r => new SecurityGroup
            {
                Id = r.Get<Guid>("Id"),
                Description = r.Get<string>("Description"),
                AccessKey = r["AccessKey"] as byte[] ?? new byte[SecurityGroup.AccessKeyLength],
                UpdateNumber = r.Get<int>("UpdateNumber")
            });
        }

        public IEnumerable<SecurityUser> RetrieveUsers(Guid groupId)
        {
            return DbQuery.Read(this, "SELECT Id, UserName, IsActive, Email FROM SecUser WHERE SecUserGroupId=@GroupId ORDER BY UserName", r => new SecurityUser
            {
                Id = r.Get<Guid>("Id"),
                UserName = r.Get<string>("UserName"),
                IsActive = r.Get<bool>("IsActive"),
                Email = r.Get<string>("Email")
            }, "@GroupId", groupId);
        }

        public void SaveGroup(SecurityGroup group)
        {
            object[] values = { "@Id", group.Id, "@Description", group.Description, "@AccessKey", group.AccessKey };
            // The same array serves both statements; the INSERT is only tried when the UPDATE
            // matched no row.
            if (DbQuery.Execute(this, "UPDATE SecUserGroup SET Description=@Description, AccessKey=@AccessKey, UpdateNumber=UpdateNumber+1 WHERE Id=@Id", values) == 0)
                DbQuery.Execute(this, "INSERT INTO SecUserGroup (Id, Description, AccessKey, UpdateNumber) VALUES (@Id, @Description, @AccessKey, 0)", values);
        }

        public void DeleteGroup(Guid groupId)
        {
            DbQuery.Execute(this, "DELETE FROM SecUserGroup WHERE Id=@Id", "@Id", groupId);
        }

        public void SaveUser(SecurityUser user, string password)
        {
            // A null or empty password is sent as null rather than hashed. The user's Group must
            // be set, or building this array throws.
            object[] values = { "@Id", user.Id, "@GroupId", user.Group.Id, "@UserName", user.UserName, "@IsActive", user.IsActive,
                "@Password", string.IsNullOrEmpty(password) ? null : PasswordHash(password) };
            // If anything throws before Complete, the UPDATE or INSERT is rolled back.
            using (TransactionScope scope = new TransactionScope())
            {
                // A null @Password makes ISNULL keep the current password on update. When the
                // UPDATE matches no row, a new user is inserted with AreaSecurity and
                // DoesManagePayroll off, and with a null Password if none was given.
                if (DbQuery.Execute(this, "UPDATE SecUser SET SecUserGroupId=@GroupId, UserName=@UserName, IsActive=@IsActive, Password=ISNULL(@Password, Password), UpdateNumber=UpdateNumber+1 WHERE Id=@Id", values) == 0)
                    DbQuery.Execute(this, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password, AreaSecurity, DoesManagePayroll, IsActive, UpdateNumber) VALUES (@Id, @GroupId, @UserName, @Password, 0, 0, @IsActive, 0)", values);
                scope.Complete();
            }
        }

        public void DeleteUser(Guid userId)
        {
            DbQuery.Execute(this, "DELETE FROM SecUser WHERE Id=@Id", "@Id", userId);
        }
    }
}
