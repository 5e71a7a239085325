/*
 * Checks logging on and building the main window against one installed database shared by the
 * class and created on first use. Each log-on points the global connection string at that database
 * and configures the container again before asking Login to check the user, so the tests do not
 * rely on running in any order. The seeded group holds a single access right, and that right
 * decides which menu items the main form enables.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using RENDALOR.Security;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Tests.Helpers;
using WorkforceManagement;
using WorkforceManagement.Menus;
using WorkforceManagement.Views;
using WorkforceManagement.Views.RevenueForecastEditor;
using WorkforceUpgrade.DLL;
using Xunit;
using static Workforce.Tests.Helpers.SqlStandIn;

namespace Workforce.Tests
{
    public class ManagementStartTests
    {
        /// <summary>
        /// Lazy runs the install once, on first access, for every test in the class.
        /// </summary>
        private static readonly Lazy<string> database = new Lazy<string>(InstallWithUsers);

        // A database installed by WorkforceUpgradeDLL, with a group holding only bit 211 (the revenue forecast
        // screen's View right), an active user "planner" and an inactive user "left".
        private static string InstallWithUsers()
        {
            string connectionString = SqlStandIn.InstallWorkforce("Management" + Guid.NewGuid().ToString("N").Substring(0, 8));
            byte[] accessKey = new byte[128];
            // Bit 211 lives in byte 211 / 8 = 26 at position 211 % 8 = 3, so that byte becomes 8.
            accessKey[211 / 8] |= 1 << (211 % 8);
            // Upper-case hex MD5 of a fixed prefix followed by the password; both users below
            // store this hash of "secret".
            string hash = string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("SALT_PLACEHOLDER" + "secret")).Select(b => b.ToString("X2")));
            Guid group = Guid.NewGuid();
            Execute(connectionString, "INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, 'Planners', @p1)", group, accessKey);
            Execute(connectionString, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p0, @p1, 'planner', @p2)", Guid.NewGuid(), group, hash);
            // The second user has the same password but has IsActive set to 0.
            Execute(connectionString, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password, IsActive) VALUES (@p0, @p1, 'left', @p2, 0)", Guid.NewGuid(), group, hash);
            return connectionString;
        }

        private static SecurityUser LogOn(string userName, string password)
        {
            // Both are set on every log-on, before Login is constructed.
            BaseDBManager.GlobalConnectionString = database.Value;
            Program.ConfigureContainer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WorkforceManagement.unity.config"));
            return new Login(database.Value).LogOn(userName, password);
        }

        [Fact]
        public void LogOnRefusesAWrongPasswordOrAnInactiveUserAndRegistersTheRightUser()
        {
            // A wrong password and an inactive user both yield null.
            Assert.Null(LogOn("planner", "wrong"));
            Assert.Null(LogOn("left", "secret"));
            SecurityUser user = LogOn("planner", "secret");
            Assert.Equal("planner", user.UserName);
            // A successful log-on registers the user in the container and gives the
            // SecurityManager a token carrying the user's Id.
            Assert.Same(user, IoC.Resolve<SecurityUser>());
            SecurityManager security = IoC.Resolve<SecurityManager>();
            Assert.Equal(user.Id, security.UserToken.Id);
            // Only the one granted bit is set, so right 100 is refused.
            Assert.True(security.HasAccessTo(211));
            Assert.False(security.HasAccessTo(100));
        }

        [Fact]
        public void MainFormMenuCreatesTheBuiltCommandsThroughTheContainer()
        {
            SecurityUser user = LogOn("planner", "secret");
            // The settings returned are the instance the container now resolves, and the main form
            // is given the same one.
            IConfiguration settings = Program.RegisterSiteSettings();
            Assert.Same(settings, IoC.Resolve<IConfiguration>());
            using (MainForm form = new MainForm(user, IoC.Resolve<SecurityManager>(), settings))
            {
                ToolStripMenuItem[] items = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToArray();
                // Revenue Forecast needs right 211 and is enabled; Create Roster needs a right the
                // group lacks and is disabled.
                Assert.True(items.Single(i => i.Text == "Revenue Forecast").Enabled);
                Assert.False(items.Single(i => i.Text == "Create Roster...").Enabled);
                // Every built command gives one drop-down item, plus one item that is not built
                // from a command.
                Assert.Equal(MenuCommand.All.Length + 1, items.Length);
            }
            MenuCommand revenue = MenuCommand.All.Single(c => c.Caption == "Revenue Forecast");
            Assert.IsType<RevenueEditorForecastCommand>(revenue.Create());
            // The date controller starts at the weekending of today, counted from the site's start
            // day.
            Assert.Equal(DateUtilities.Weekending(DateTime.Today, settings.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek)),
                IoC.Resolve<DateController>().Current);
        }
    }
}
