/*
 * Edits security groups (description and rights key) and the users of each group. Display sets the
 * add, edit and delete permissions from the current user's rights and loads the groups.
 * LoadGroups, SelectGroup and SelectUser chain together so that each reload ends with one group
 * and one user selected. m_group and m_user hold the current selection, which Save, NewUser and
 * the delete methods act on. The view has the presenter attached only while Display runs.
 */
using System;
using System.Linq;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Edits the security groups (their description and rights, SecUserGroup.AccessKey) and the
    /// users of each (SecUser: name, password, active). The log on reads both.
    /// </summary>
    public class SystemSecurityPresenter
    {
        // Rights of the security item (WorkforcePermissionDictionary): Create 90, Delete 91, Edit 92.
        private const int CreateRight = 90, DeleteRight = 91, EditRight = 92;

        private readonly ISystemSecurityView m_view;
        private readonly ISecurityGroupManager m_manager;
        private readonly IPermissionDictionary m_dictionary;
        private readonly SecurityManager m_security;
        private SecurityGroup m_group;
        private SecurityUser m_user;

        public SystemSecurityPresenter(ISystemSecurityView view, ISecurityGroupManager manager, IPermissionDictionary dictionary, SecurityManager security)
        {
            m_view = view;
            m_manager = manager;
            m_dictionary = dictionary;
            m_security = security;
        }

        public void Display()
        {
            // The finally detaches the presenter even if loading or showing throws.
            m_view.AttachPresenter(this);
            try
            {
                // Rights are checked once, when the screen opens; they are not checked again on
                // later calls.
                m_view.IsEditEnabled = m_security.HasAccessTo(EditRight);
                m_view.IsAddEnabled = m_security.HasAccessTo(CreateRight);
                m_view.IsDeleteEnabled = m_security.HasAccessTo(DeleteRight);
                LoadGroups(null, Guid.Empty);
                m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        private void LoadGroups(Guid? selectedId, Guid userId)
        {
            m_view.ClearGroups();
            SecurityGroup selected = null;
            foreach (SecurityGroup group in m_manager.RetrieveGroups())
            {
                // Only the first match is selected. With no id, the first group is selected. If
                // the id is not found, nothing is selected, and SelectGroup(null) then blanks the
                // group and user fields.
                bool isSelected = selected == null && (selectedId == null || group.Id == selectedId);
                if (isSelected) selected = group;
                m_view.AddGroup(group, isSelected);
            }
            SelectGroup(selected, userId);
        }

        /// <summary>Shows the group's rights (a copy of its key, kept until Save) and its users.</summary>
        public void SelectGroup(SecurityGroup group)
        {
            SelectGroup(group, Guid.Empty);
        }

        private void SelectGroup(SecurityGroup group, Guid userId)
        {
            m_group = group;
            m_view.ClearUsers();
            m_view.GroupDescription = group == null ? string.Empty : group.Description;
            // The group's key is copied into a buffer of exactly AccessKeyLength bytes, so a
            // stored key that is too long is truncated and one that is too short is padded with
            // zeros. The same array is set on the group and handed to the view, so whatever the
            // view changes in it is what SaveGroup later writes.
            byte[] key = new byte[SecurityGroup.AccessKeyLength];
            if (group != null)
            {
                Array.Copy(group.AccessKey, key, Math.Min(key.Length, group.AccessKey.Length));
                // Reselecting a group copies its current buffer again, so rights changed but not
                // yet saved survive a reselection, for example after DeleteUser.
                group.AccessKey = key;
            }
            m_view.ShowPermissions(m_dictionary, key);
            SecurityUser selected = null;
            if (group != null)
            {
                foreach (SecurityUser user in m_manager.RetrieveUsers(group.Id))
                {
                    // Each retrieved user gets its group back-reference here.
                    user.Group = group;
                    // An empty userId selects the group's first user.
                    bool isSelected = selected == null && (userId == Guid.Empty || user.Id == userId);
                    if (isSelected) selected = user;
                    m_view.AddUser(user, isSelected);
                }
            }
            SelectUser(selected);
        }

        public void SelectUser(SecurityUser user)
        {
            m_user = user;
            m_view.UserName = user == null ? string.Empty : user.UserName;
            // The password is never loaded from the stored user; the field starts empty on every
            // selection.
            m_view.Password = string.Empty;
            // With no user selected, the active box defaults to checked.
            m_view.IsUserActive = user == null || user.IsActive;
        }

        public void NewGroup()
        {
            // The new group exists only in the view and in m_group until Save writes it; its Id is
            // fixed now so that Save can reselect it.
            SecurityGroup group = new SecurityGroup { Id = Guid.NewGuid(), Description = "New Group", AccessKey = new byte[SecurityGroup.AccessKeyLength] };
            m_view.AddGroup(group, true);
            SelectGroup(group);
        }

        /// <summary>A new user of the selected group, added to the database on Save.</summary>
        public void NewUser()
        {
            if (m_group == null) return;
            // Guid.Empty marks the user as unsaved. Save gives it a real Id, and DeleteUser skips
            // the database for it.
            SecurityUser user = new SecurityUser { Id = Guid.Empty, UserName = string.Empty, IsActive = true, Group = m_group };
            m_view.AddUser(user, true);
            SelectUser(user);
        }

        /// <summary>
        /// Writes the selected group (description, rights) and the user being edited; false, with the
        /// reason shown, when something is missing.
        /// </summary>
        public bool Save()
        {
            // With no group selected, Save has nothing to write and reports success.
            if (m_group == null) return true;
            if (string.IsNullOrEmpty(m_view.GroupDescription))
            {
                m_view.DisplayError("Please enter the group's description.");
                return false;
            }
            // A user name is always required; a password is required only for a user with no Id
            // yet, that is, a new one.
            if (m_user != null && (string.IsNullOrEmpty(m_view.UserName) || (m_user.Id == Guid.Empty && string.IsNullOrEmpty(m_view.Password))))
            {
                m_view.DisplayError("Please enter the user's name and, for a new user, a password.");
                return false;
            }
            m_group.Description = m_view.GroupDescription;
            // The group is written before the user, so a new group exists by the time its first
            // user is saved.
            m_manager.SaveGroup(m_group);
            if (m_user != null)
            {
                if (m_user.Id == Guid.Empty) m_user.Id = Guid.NewGuid();
                m_user.UserName = m_view.UserName;
                m_user.IsActive = m_view.IsUserActive;
                m_manager.SaveUser(m_user, m_view.Password);
            }
            // The reload reselects the saved group and user by Id and shows them as stored.
            LoadGroups(m_group.Id, m_user == null ? Guid.Empty : m_user.Id);
            return true;
        }

        /// <summary>Removes the selected group, which must hold no users.</summary>
        public void DeleteGroup()
        {
            if (m_group == null) return;
            // Only users already in the database count, so an unsaved new user does not block the
            // delete.
            if (m_manager.RetrieveUsers(m_group.Id).Any())
            {
                m_view.DisplayError("The group still has users; delete them or move them to another group first.");
                return;
            }
            m_manager.DeleteGroup(m_group.Id);
            LoadGroups(null, Guid.Empty);
        }

        public void DeleteUser()
        {
            if (m_user == null) return;
            // Reselecting the group reloads its users from the manager, which also drops an
            // unsaved new user from the list.
            if (m_user.Id != Guid.Empty) m_manager.DeleteUser(m_user.Id);
            SelectGroup(m_group);
        }
    }
}
