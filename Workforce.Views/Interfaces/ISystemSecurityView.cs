using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The security screen: the security groups, the rights of the selected group and its users.
    /// </summary>
    public interface ISystemSecurityView
    {
        void AttachPresenter(SystemSecurityPresenter presenter);

        void RemovePresenter();

        /// <summary>Shows the screen until the user closes it.</summary>
        void Display();

        void ClearGroups();

        void AddGroup(SecurityGroup group, bool isSelected);

        string GroupDescription { get; set; }

        /// <summary>Shows the rights of the dictionary, ticked as the key holds them; edits change the key.</summary>
        void ShowPermissions(IPermissionDictionary dictionary, byte[] accessKey);

        void ClearUsers();

        void AddUser(SecurityUser user, bool isSelected);

        string UserName { get; set; }

        /// <summary>A new password; empty keeps the stored one.</summary>
        string Password { get; set; }

        bool IsUserActive { get; set; }

        bool IsEditEnabled { set; }

        bool IsAddEnabled { set; }

        bool IsDeleteEnabled { set; }

        void DisplayError(string text);
    }
}
