using System;
using System.Data.SqlClient;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;

namespace WorkforceManagement
{
    /// <summary>
    /// Logs a user on against the SecUser and SecUserGroup tables. Passwords are stored as the
    /// upgrade's MD5 plug-in leaves them: the MD5 of salt + password in upper-case hex.
    /// </summary>
    public class Login
    {
        private readonly string m_connectionString;

        public Login(string connectionString)
        {
            m_connectionString = connectionString;
        }

        /// <summary>
        /// The active user whose name and password match, else null. On a match the user is registered in
        /// IoC and the SecurityManager's token holds the user's group access key.
        /// </summary>
        public SecurityUser LogOn(string userName, string password)
        {
            SecurityUser user = null;
            using (SqlConnection cn = new SqlConnection(m_connectionString))
            using (SqlCommand cm = cn.CreateCommand())
            {
                cm.CommandText = "SELECT SecUser.Id, SecUser.UserName, SecUser.Password, SecUserGroup.Id, SecUserGroup.Description, SecUserGroup.AccessKey " +
                                 "FROM SecUser INNER JOIN SecUserGroup ON SecUserGroup.Id = SecUser.SecUserGroupId WHERE SecUser.UserName = @UserName AND SecUser.IsActive = 1";
                cm.Parameters.AddWithValue("@UserName", userName);
                cn.Open();
                using (SqlDataReader dr = cm.ExecuteReader())
                {
                    if (!dr.Read() || !string.Equals(dr.GetString(2), SecurityGroupDbManager.PasswordHash(password), StringComparison.OrdinalIgnoreCase))
                        return null;
                    user = new SecurityUser
                    {
                        Id = dr.GetGuid(0),
                        UserName = dr.GetString(1),
                        Group = new SecurityGroup { Id = dr.GetGuid(3), Description = dr.GetString(4), AccessKey = dr.IsDBNull(5) ? new byte[SecurityGroup.AccessKeyLength] : (byte[])dr.GetValue(5) }
                    };
                }
            }
            IoC.Configure.RegisterInstance<SecurityUser>(user);
            IoC.Resolve<SecurityManager>().SetUserToken(new UserToken(user.Group.AccessKey) { Id = user.Id });
            return user;
        }
    }
}
