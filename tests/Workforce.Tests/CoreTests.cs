using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Core;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Workforce.LorlaTor.Services.Database;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class CoreTests
    {
        private class PromptCommand : Command
        {
            private readonly IConfiguration configuration;

            public PromptCommand(IConfiguration configuration)
            {
                this.configuration = configuration;
            }

            public Guid SiteId
            {
                get { return (Guid)GetParameter("siteId", Guid.Empty); }
                set { SetParameter("siteId", value); }
            }

            protected override CommandResult DoExecuteWithResult()
            {
                if (SiteId == Guid.Empty) return CommandResult.NewWarningCommandResult();
                return new CommandResult(new Status(Severity.Success), configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
            }
        }

        [Fact]
        public void CommandBuiltByTheContainerExecutesWithItsParameters()
        {
            Guid group = Guid.NewGuid();
            IConfiguration configuration = new BaseConfiguration();
            configuration.SetProperty(SiteSettingConfigSwitches.GroupId, group);
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);

            PromptCommand command = IoC.Resolve<PromptCommand>();
            Assert.Equal(Severity.Warning, command.ExecuteWithResult().Status.Severity);

            command.SiteId = Guid.NewGuid();
            CommandResult result = command.ExecuteWithResult();
            Assert.Equal(Severity.Success, result.Status.Severity);
            Assert.Equal(group, result.Value);
        }

        private static string Database(string catalog, params string[] tables)
        {
            string connectionString = SqlStandIn.ConnectionString(catalog);
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (string table in tables)
                {
                    new SqlCommand(table, connection).ExecuteNonQuery();
                }
            }
            return connectionString;
        }

        private const string ConfigTable = "CREATE TABLE Config (ConfigId UNIQUEIDENTIFIER PRIMARY KEY, ConfigKey VARCHAR(255) NOT NULL, ConfigValue VARCHAR(MAX) NULL, ConfigName VARCHAR(50) NOT NULL, GroupId UNIQUEIDENTIFIER NOT NULL)";

        [Fact]
        public void SiteSettingsLoadTypedAndSaveOnlyWhatChanged()
        {
            string cs = Database("CoreConfig", ConfigTable,
                "INSERT INTO Config VALUES (NEWID(), 'StartDayOfWeek', '1', 'SITEPARAM', '11111111-1111-1111-1111-111111111111')");
            Guid group = new Guid("11111111-1111-1111-1111-111111111111");

            WorkforceDatabaseConfiguration config = new WorkforceDatabaseConfiguration(cs, group);
            config.Load();
            Assert.Equal(DayOfWeek.Monday, config.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek));
            Assert.Equal(group, config.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
            Assert.Equal(9000, config.GetInt(SiteSettingConfigSwitches.SyncPort));
            config.SetProperty(SiteSettingConfigSwitches.SyncHost, "127.0.0.1");
            config.SetProperty(SiteSettingConfigSwitches.SyncPort, 9001);
            config.Save();

            // As the sync library flags a running sync: set and cleared without loading first.
            WorkforceDatabaseConfiguration flag = new WorkforceDatabaseConfiguration(cs, Guid.Empty);
            flag.SetProperty(SiteSettingConfigSwitches.SyncStart, DateTime.Now);
            flag.Save();
            WorkforceDatabaseConfiguration server = new WorkforceDatabaseConfiguration(cs, Guid.Empty);
            server.Load();
            Assert.True(server.ContainsKey(SiteSettingConfigSwitches.SyncStart));
            flag.ClearProperty(SiteSettingConfigSwitches.SyncStart);
            flag.Save();
            server.Load();
            Assert.False(server.ContainsKey(SiteSettingConfigSwitches.SyncStart));

            WorkforceDatabaseConfiguration reread = new WorkforceDatabaseConfiguration(cs, group);
            reread.Load();
            Assert.Equal("127.0.0.1", reread.GetString(SiteSettingConfigSwitches.SyncHost));
            Assert.Equal(9001, reread.GetProperty(SiteSettingConfigSwitches.SyncPort));
            Assert.Equal(DayOfWeek.Monday, reread.GetProperty(SiteSettingConfigSwitches.StartDayOfWeek));
        }

        [Fact]
        public void GroupsAreCreatedListedAndUpdated()
        {
            string cs = Database("CoreArea",
                "CREATE TABLE Area (ID UNIQUEIDENTIFIER PRIMARY KEY, SuperAreaId UNIQUEIDENTIFIER NULL, Description NVARCHAR(50) NOT NULL, IsActive BIT NOT NULL DEFAULT 1, SiteId UNIQUEIDENTIFIER NULL, GroupId UNIQUEIDENTIFIER NOT NULL, ProvisionType TINYINT NOT NULL DEFAULT 0)");
            AreaDbManager manager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            Area group = new Area { Description = "North", ProvisionType = ProvisionType.Client };
            manager.CreateGroup(group);
            manager.CreateGroup(new Area { Description = "South" });
            using (SqlConnection connection = new SqlConnection(cs))
            {
                connection.Open();
                SqlCommand site = new SqlCommand("INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Id, @Group, 'Site', @Id, @Group)", connection);
                site.Parameters.AddWithValue("@Id", Guid.NewGuid());
                site.Parameters.AddWithValue("@Group", group.Id);
                site.ExecuteNonQuery();
            }

            BaseDBManager.GlobalConnectionString = cs;
            List<Area> groups = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs)).RetrieveGroupList();
            Assert.Equal(new[] { "North", "South" }, groups.Select(o => o.Description));
            Area north = groups[0];
            Assert.Equal(group.Id, north.Id);
            Assert.Equal(ProvisionType.Client, north.ProvisionType);
            north.ProvisionType = ProvisionType.Server;
            manager.Update(north.Id, north);
            Assert.Equal(ProvisionType.Server, manager.RetrieveGroupList()[0].ProvisionType);
        }

        [Fact]
        public void SyncInfoAndVersionAreRecorded()
        {
            string cs = Database("CoreSync",
                "CREATE TABLE SyncInfo (GroupId UNIQUEIDENTIFIER PRIMARY KEY, SyncVersion INT NULL, LastSyncTime DATETIME NULL)",
                "CREATE TABLE AppVersion (UpdateDate DATETIME PRIMARY KEY, DatabaseVersion CHAR(10) NOT NULL, MinLorlaTorVersion CHAR(10) NOT NULL, MinKioskVersion CHAR(10) NOT NULL)");
            Assert.Null(new ApplicationVersionDBManager(cs).RetrieveCurrentVersion());

            Guid group = Guid.NewGuid();
            DateTime time = new DateTime(2024, 5, 6, 7, 8, 9);
            SyncInfoDbManager syncInfo = new SyncInfoDbManager(cs);
            syncInfo.SetSyncVersion(group, 40);
            syncInfo.SetLastSyncTime(group, time);
            syncInfo.SetSyncVersion(group, 41);
            using (SqlConnection connection = new SqlConnection(cs))
            {
                connection.Open();
                new SqlCommand("INSERT INTO AppVersion VALUES ('2020-01-01', '3.9.0', '3.9.0', '3.9.0')", connection).ExecuteNonQuery();
                new SqlCommand("INSERT INTO AppVersion VALUES ('2021-01-01', '4.0.1', '4.0.1', '4.0.1')", connection).ExecuteNonQuery();
                SqlDataReader reader = new SqlCommand("SELECT GroupId, SyncVersion, LastSyncTime FROM SyncInfo", connection).ExecuteReader();
                Assert.True(reader.Read());
                Assert.Equal(group, reader.GetGuid(0));
                Assert.Equal(41, reader.GetInt32(1));
                Assert.Equal(time, reader.GetDateTime(2));
                Assert.False(reader.Read());
            }
            Assert.Equal(new Version(4, 0, 1), new ApplicationVersionDBManager(cs).RetrieveCurrentVersion().DatabaseVersion);
        }
    }
}
