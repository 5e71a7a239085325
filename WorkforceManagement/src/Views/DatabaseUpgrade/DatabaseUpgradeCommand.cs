/*
 * Upgrades the database of the configured area. It looks up the group id, retrieves that area
 * through the area manager, and passes it to the presenter along with a new WorkforceDbSchema and
 * its TemplateVersion. In sync client mode the presenter also gets the sync host and port and
 * updates as a sync client; in any other mode it updates the existing database directly.
 */
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.DatabaseUpgrade
{
    using RENDALOR.Configuration;
    using RENDALOR.Database.Comparator.Core;
    using WorkforceUpgrade.DLL;

    public class DatabaseUpgradeCommand : Command
    {
        #region Attributes

        private DatabaseUpgradePresenter m_presenter;
        private IAreaManager m_areaManager;
        private IConfiguration m_configuration;

        #endregion

        #region Constructor

        public DatabaseUpgradeCommand(DatabaseUpgradePresenter presenter, IConfiguration configuration, IAreaManager areaManager)
        {
            // Only the presenter is checked; a null area manager or configuration is accepted here
            // and fails later, inside DoExecuteWithResult.
            if (presenter == null) throw new System.ArgumentNullException("presenter");

            m_presenter = presenter;
            m_areaManager = areaManager;
            m_configuration = configuration;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Upgrades the database of the configured area, as a sync client when in client mode.
        /// </summary>
        protected override CommandResult DoExecuteWithResult()
        {
            // The group id is read from the IConfiguration resolved from the container, while the
            // sync host and port come from the configuration passed to the constructor.
            var groupId = IoC.Resolve<IConfiguration>().GetValue<System.Guid>(SiteSettingConfigSwitches.GroupId);
            var area = m_areaManager.Retrieve(groupId);

            // The sync mode is resolved on every execution, so the branch follows the container's
            // current registration.
            if(IoC.Resolve<SyncMode>() == SyncMode.Client)
            {
                m_presenter.UpdateSyncClient(area, new WorkforceDbSchema(), WorkforceDbSchema.TemplateVersion, m_configuration.GetString(SiteSettingConfigSwitches.SyncHost), m_configuration.GetInt(SiteSettingConfigSwitches.SyncPort));
            }
            else
            {
                m_presenter.UpdateExistingDatabase(area, new WorkforceDbSchema(), WorkforceDbSchema.TemplateVersion);
            }

            // Ok is returned whenever both presenter calls return; exceptions from the presenter
            // propagate to the caller.
            return CommandResult.NewOkCommandResult();
        }

        #endregion
    }
}
