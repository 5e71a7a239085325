/*
 * Starts the program in a fixed order: logging, the global connection string and the Unity
 * container come before the logon dialog, because logging on reads the database and registers the
 * user and token in the container. A cancelled logon ends the program; otherwise the first group's
 * site settings are loaded and registered, then the main form is built with them.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using Microsoft.Practices.Unity.Configuration;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Database;

namespace WorkforceManagement
{
    /// <summary>
    /// Starts the management program: settings, container, log on, the group's site settings, main form.
    /// </summary>
    public static class Program
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Program));

        [STAThread]
        public static void Main()
        {
            XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            BaseDBManager.GlobalConnectionString = WorkforceConnectionStringRepository.GetConnectionString();
            ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "unity.config"));

            SecurityUser user;
            using (LoginForm login = new LoginForm(new Login(BaseDBManager.GlobalConnectionString)))
            {
                // Any result but OK ends the program before the main form.
                if (login.ShowDialog() != DialogResult.OK) return;
                user = login.User;
            }
            log.InfoFormat("{0} logged on", user.UserName);
            // RegisterSiteSettings runs as an argument, so IConfiguration and SyncMode are
            // registered before MainForm's constructor runs.
            Application.Run(new MainForm(user, IoC.Resolve<SecurityManager>(), RegisterSiteSettings()));
        }

        /// <summary>
        /// The registrations of the container "WorkforceDLL" in the file (unity.config beside the program).
        /// </summary>
        public static void ConfigureContainer(string file)
        {
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = file;
            Configuration configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
            ((UnityConfigurationSection)configuration.GetSection("unity")).Configure(IoC.Configure.Instance(), "WorkforceDLL");
        }

        /// <summary>
        /// Loads the site settings of the database's group and registers them as the IConfiguration, and their SyncMode.
        /// </summary>
        public static IConfiguration RegisterSiteSettings()
        {
            // Groups are read as SecurityUser.SupportUser, not the logged-on user; the first
            // returned is used, and none gives Guid.Empty.
            Area group = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(BaseDBManager.GlobalConnectionString),
                new SiteTargetDbReader(BaseDBManager.GlobalConnectionString)).RetrieveGroupList().FirstOrDefault();
            WorkforceDatabaseConfiguration configuration = new WorkforceDatabaseConfiguration(BaseDBManager.GlobalConnectionString, group == null ? Guid.Empty : group.Id);
            configuration.Load();
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);
            // SyncMode is read once from the loaded settings and registered as a value.
            IoC.Configure.RegisterInstance<SyncMode>(configuration.GetValue<SyncMode>(SiteSettingConfigSwitches.SyncMode));
            return configuration;
        }
    }
}
