/*
 * Edits security groups, each group's permissions and its users, as the passive side of
 * SystemSecurityPresenter. Toolbar clicks and list selections call the presenter, and the
 * presenter fills the screen back through ClearGroups and AddGroup, ShowPermissions, ClearUsers
 * and AddUser, and the text properties. AttachPresenter must run before the user can click,
 * because the toolbar handlers call the presenter without checking it. While AddGroup and AddUser
 * set a list's selection they take the presenter away, so only a selection the user makes reaches
 * SelectGroup or SelectUser. The edit, add and delete switches find their toolbar buttons by name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RENDALOR.Security;
using RENDALOR.Security.WinForms.Controls;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Core;

namespace WorkforceManagement.Views.SystemSecurity
{
    /// <summary>
    /// The security screen (Setup > Security): the groups on the left, the selected group's rights
    /// in RENDALORSecurityWinFormsControls's permissions grid, its users below with name, password and active.
    /// </summary>
    public class SystemSecurityView : Form, ISystemSecurityView
    {
        private SystemSecurityPresenter m_presenter;
        private readonly ListBox lstGroups = new ListBox { Name = "lstGroups", Dock = DockStyle.Fill, IntegralHeight = false, FormattingEnabled = true };
        private readonly TextBox txtGroup = new TextBox { Name = "txtGroup", Dock = DockStyle.Top };
        private readonly Panel pnlPermissions = new Panel { Name = "pnlPermissions", Dock = DockStyle.Fill };
        /// <summary>
        /// Replaced on every ShowPermissions call, and null until the first one.
        /// </summary>
        private PermissionsGrid permissions;
        private readonly ListBox lstUsers = new ListBox { Name = "lstUsers", Dock = DockStyle.Left, Width = 200, IntegralHeight = false, FormattingEnabled = true };
        private readonly TextBox txtUserName = new TextBox { Name = "txtUserName", Left = 300, Top = 8, Width = 200 };
        private readonly TextBox txtPassword = new TextBox { Name = "txtPassword", Left = 300, Top = 36, Width = 200, UseSystemPasswordChar = true };
        private readonly CheckBox chkActive = new CheckBox { Name = "chkActive", Text = "Active", Left = 300, Top = 64 };
        private readonly ToolStrip tools = new ToolStrip();
        /// <summary>
        /// Keeps the last value given to IsEditEnabled, so that a grid built later by
        /// ShowPermissions starts in the same state. It defaults to editable.
        /// </summary>
        private bool m_isEditEnabled = true;

        public SystemSecurityView()
        {
            Font = FontHelper.Default;
            Text = "Security";
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
            ClientSize = new Size(900, 600);
            StartPosition = FormStartPosition.CenterParent;

            // The fourth argument is the button's name. IsEditEnabled, IsAddEnabled and
            // IsDeleteEnabled look buttons up by these names, so renaming a button breaks those
            // setters.
            tools.Items.Add(new ToolStripButton("New Group", null, delegate { m_presenter.NewGroup(); }, "toolNewGroup"));
            tools.Items.Add(new ToolStripButton("Delete Group", null, delegate { m_presenter.DeleteGroup(); }, "toolDeleteGroup"));
            tools.Items.Add(new ToolStripButton("New User", null, delegate { m_presenter.NewUser(); }, "toolNewUser"));
            tools.Items.Add(new ToolStripButton("Delete User", null, delegate { m_presenter.DeleteUser(); }, "toolDeleteUser"));
            tools.Items.Add(new ToolStripButton("Save", null, delegate { m_presenter.Save(); }, "toolSave"));
            tools.Items.Add(new ToolStripButton("Close", null, delegate { Close(); }, "toolClose"));

            Panel groups = new Panel { Dock = DockStyle.Left, Width = 200 };
            // Docking is applied from the last control added back to the first. The Groups label,
            // added last, takes the top, the description box sits below it, and the list, added
            // first, fills the rest.
            groups.Controls.Add(lstGroups);
            groups.Controls.Add(txtGroup);
            groups.Controls.Add(new Label { Text = "Groups", Dock = DockStyle.Top });

            Panel users = new Panel { Dock = DockStyle.Bottom, Height = 120 };
            users.Controls.Add(new Label { Text = "User name", Left = 210, Top = 11, AutoSize = true });
            users.Controls.Add(new Label { Text = "Password", Left = 210, Top = 39, AutoSize = true });
            users.Controls.Add(txtUserName);
            users.Controls.Add(txtPassword);
            users.Controls.Add(chkActive);
            users.Controls.Add(lstUsers);

            // The same docking rule applies here. The toolbar, added last, takes the top, then the
            // users panel takes the bottom and the groups panel the left. The permissions panel,
            // added first, fills the space that is left.
            Controls.Add(pnlPermissions);
            Controls.Add(groups);
            Controls.Add(users);
            Controls.Add(tools);

            lstGroups.SelectedIndexChanged += delegate
            {
                // The null presenter check is how AddGroup silences this handler while it selects
                // a group itself. The SelectedItem check skips the event that fires when the
                // selection is cleared.
                if (m_presenter != null && lstGroups.SelectedItem != null) m_presenter.SelectGroup((SecurityGroup)lstGroups.SelectedItem);
            };
            lstUsers.SelectedIndexChanged += delegate
            {
                if (m_presenter != null && lstUsers.SelectedItem != null) m_presenter.SelectUser((SecurityUser)lstUsers.SelectedItem);
            };
            // Both casts assume the lists hold only the SecurityGroup and SecurityUser objects
            // that AddGroup and AddUser put there.
            lstGroups.Format += (sender, e) => e.Value = ((SecurityGroup)e.ListItem).Description;
            // A user whose name is null or empty, such as one just made with New User, is listed
            // as (new user).
            lstUsers.Format += (sender, e) => e.Value = string.IsNullOrEmpty(((SecurityUser)e.ListItem).UserName) ? "(new user)" : ((SecurityUser)e.ListItem).UserName;
        }

        public void AttachPresenter(SystemSecurityPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void Display()
        {
            ShowDialog();
        }

        public void ClearGroups()
        {
            lstGroups.Items.Clear();
        }

        /// <summary>Added without telling the presenter, which selects the group itself.</summary>
        public void AddGroup(SecurityGroup group, bool isSelected)
        {
            // Setting SelectedItem raises SelectedIndexChanged at once. With m_presenter null for
            // that moment, the handler does nothing, and the saved presenter is put back
            // afterwards.
            SystemSecurityPresenter presenter = m_presenter;
            m_presenter = null;
            lstGroups.Items.Add(group);
            if (isSelected) lstGroups.SelectedItem = group;
            m_presenter = presenter;
        }

        public string GroupDescription
        {
            get { return txtGroup.Text; }
            set { txtGroup.Text = value; }
        }

        /// <summary>A new grid each time: the grid adds rows to those it holds.</summary>
        public void ShowPermissions(IPermissionDictionary dictionary, byte[] accessKey)
        {
            // Disposing the old grid also removes it from the panel, so the panel only ever holds
            // the latest grid.
            if (permissions != null) permissions.Dispose();
            permissions = new PermissionsGrid { Dock = DockStyle.Fill };
            permissions.SetPermissionGroups(dictionary, accessKey);
            // Copies the stored edit state, so a grid made after IsEditEnabled was set matches
            // that setting.
            permissions.IsEditEnabled = m_isEditEnabled;
            pnlPermissions.Controls.Add(permissions);
        }

        public void ClearUsers()
        {
            lstUsers.Items.Clear();
        }

        public void AddUser(SecurityUser user, bool isSelected)
        {
            // The same silencing as in AddGroup: selecting the user here does not call SelectUser.
            SystemSecurityPresenter presenter = m_presenter;
            m_presenter = null;
            lstUsers.Items.Add(user);
            if (isSelected) lstUsers.SelectedItem = user;
            m_presenter = presenter;
        }

        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public bool IsUserActive
        {
            get { return chkActive.Checked; }
            set { chkActive.Checked = value; }
        }

        public bool IsEditEnabled
        {
            set
            {
                m_isEditEnabled = value;
                txtGroup.ReadOnly = !value;
                // This switch controls only the group description, the Save button and the grid.
                // The user name, password and active fields are not affected by it.
                tools.Items["toolSave"].Enabled = value;
                if (permissions != null) permissions.IsEditEnabled = value;
            }
        }

        public bool IsAddEnabled
        {
            set
            {
                tools.Items["toolNewGroup"].Enabled = value;
                tools.Items["toolNewUser"].Enabled = value;
            }
        }

        public bool IsDeleteEnabled
        {
            set
            {
                tools.Items["toolDeleteGroup"].Enabled = value;
                tools.Items["toolDeleteUser"].Enabled = value;
            }
        }

        public void DisplayError(string text)
        {
            // The caption is the form's title, Security.
            MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }
}
