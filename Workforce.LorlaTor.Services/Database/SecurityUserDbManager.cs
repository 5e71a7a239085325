/*
 * Lists every user with the group it belongs to, sorted by user name, in one joined query.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// The users (table SecUser) with their security groups (table SecUserGroup).
    /// </summary>
    public class SecurityUserDbManager : BaseDBManager, ISecurityUserManager
    {
        public SecurityUserDbManager()
        {
        }

        public SecurityUserDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public IEnumerable<SecurityUser> RetrieveList()
        {
            // The inner join leaves out users whose group row is missing. Each row builds its own
            // SecurityGroup object, so users of one group do not share an instance. AccessKey is
            // null when none is stored, unlike in SecurityGroupDbManager.RetrieveGroups.
            return DbQuery.Read(this,
                "SELECT u.Id, u.UserName, u.IsActive, u.AreaSecurity, u.Email, g.Id AS GroupId, g.Description, g.AccessKey FROM SecUser u JOIN SecUserGroup g ON g.Id=u.SecUserGroupId ORDER BY u.UserName",
                r => new SecurityUser
                {
                    Id = r.Get<Guid>("Id"),
                    UserName = r.Get<string>("UserName"),
                    IsActive = r.Get<bool>("IsActive"),
                    AreaSecurity = r.Get<bool>("AreaSecurity"),
                    Email = r.Get<string>("Email"),
                    Group = new SecurityGroup { Id = r.Get<Guid>("GroupId"), Description = r.Get<string>("Description"), AccessKey = r["AccessKey"] as byte[] }
                });
        }
    }
}
