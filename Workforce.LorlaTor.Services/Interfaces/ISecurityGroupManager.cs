using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Interfaces
{
    /// <summary>
    /// The security groups (table SecUserGroup) with their access keys, and the users of each (SecUser).
    /// </summary>
    public interface ISecurityGroupManager
    {
        IEnumerable<SecurityGroup> RetrieveGroups();

        IEnumerable<SecurityUser> RetrieveUsers(Guid groupId);

        void SaveGroup(SecurityGroup group);

        void DeleteGroup(Guid groupId);

        /// <summary>Adds or updates the user of its group; a password that is not empty replaces the stored one.</summary>
        void SaveUser(SecurityUser user, string password);

        void DeleteUser(Guid userId);
    }
}
