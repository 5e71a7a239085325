using System;
using System.Data.SqlClient;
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
using WorkforceManagement.Views.RevenueForecastEditor;
using Xunit;

namespace Workforce.Tests
{
    public class ManagementStartTests
    {
        // Bit 211 is the revenue forecast screen's View right; the group holds no other.
        private static SecurityUser LogOnAsPlanner(string password)
        {
            string connectionString = SqlStandIn.ConnectionString("ManagementStart" + Guid.NewGuid().ToString("N"));
            byte[] accessKey = new byte[128];
            accessKey[211 / 8] |= 1 << (211 % 8);
            string hash = string.Concat(MD5.Create().ComputeHash(Encoding.ASCII.GetBytes("SALT_PLACEHOLDER" + "secret")).Select(b => b.ToString("X2")));
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                Execute(connection, "CREATE TABLE SecUserGroup (Id UNIQUEIDENTIFIER PRIMARY KEY, Description NVARCHAR(50) NOT NULL, AccessKey VARBINARY(128) NULL)");
                Execute(connection, "CREATE TABLE SecUser (Id UNIQUEIDENTIFIER PRIMARY KEY, SecUserGroupId UNIQUEIDENTIFIER NOT NULL, UserName NVARCHAR(50) NOT NULL, Password NVARCHAR(50) NULL, IsActive BIT NOT NULL DEFAULT 1)");
                Guid group = Guid.NewGuid();
                Execute(connection, "INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES (@p0, 'Planners', @p1)", group, accessKey);
                Execute(connection, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password) VALUES (@p0, @p1, 'planner', @p2)", Guid.NewGuid(), group, hash);
                Execute(connection, "INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password, IsActive) VALUES (@p0, @p1, 'left', @p2, 0)", Guid.NewGuid(), group, hash);
            }
            BaseDBManager.GlobalConnectionString = connectionString;
            Program.ConfigureContainer();
            return new Login(connectionString).LogOn("planner", password);
        }

        private static void Execute(SqlConnection connection, string sql, params object[] values)
        {
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void LogOnRefusesAWrongPasswordOrAnInactiveUserAndRegistersTheRightUser()
        {
            Assert.Null(LogOnAsPlanner("wrong"));
            Assert.Null(new Login(BaseDBManager.GlobalConnectionString).LogOn("left", "secret"));
            SecurityUser user = new Login(BaseDBManager.GlobalConnectionString).LogOn("planner", "secret");
            Assert.Equal("planner", user.UserName);
            Assert.Same(user, IoC.Resolve<SecurityUser>());
            SecurityManager security = IoC.Resolve<SecurityManager>();
            Assert.Equal(user.Id, security.UserToken.Id);
            Assert.True(security.HasAccessTo(211));
            Assert.False(security.HasAccessTo(100));
        }

        [Fact]
        public void MainFormMenuCreatesTheBuiltCommandsThroughTheContainer()
        {
            SecurityUser user = LogOnAsPlanner("secret");
            BaseConfiguration settings = new BaseConfiguration();
            settings.AddProperty(SiteSettingConfigSwitches.StartDayOfWeek, DayOfWeek.Monday);
            settings.AddProperty(SiteSettingConfigSwitches.RosterCycleStartDate, new DateTime(2024, 1, 7));
            using (MainForm form = new MainForm(user, IoC.Resolve<SecurityManager>(), settings))
            {
                ToolStripMenuItem[] items = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).ToArray();
                Assert.True(items.Single(i => i.Text == "Revenue Forecast").Enabled);
                Assert.False(items.Single(i => i.Text == "Create Roster... (not available)").Enabled);
                Assert.Equal(MenuCommand.All.Length + 1, items.Length);
            }
            MenuCommand revenue = MenuCommand.All.Single(c => c.Caption == "Revenue Forecast");
            Assert.IsType<RevenueEditorForecastCommand>(revenue.Create());
            Assert.Equal(DayOfWeek.Sunday, IoC.Resolve<WorkforceManagement.Views.DateController>().Current.DayOfWeek);
        }
    }
}
