/*
 * Exercises the LorlaTor core against the IoC container and a Workforce database installed once
 * for the class. A small command shows that container-built commands read their parameters and
 * their injected configuration. The other tests write rows through the database managers and read
 * them back, sometimes with plain SQL, to check what landed in the Config, Area, SyncInfo and
 * AppVersion tables. The database tests share one catalog and leave their rows in it.
 */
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
        /// <summary>
        /// A command that warns until a site id is set, and otherwise returns the group id from the
        /// configuration the container injects.
        /// </summary>
        private class PromptCommand : Command
        {
            private readonly IConfiguration configuration;

            public PromptCommand(IConfiguration configuration)
            {
                this.configuration = configuration;
            }

            public Guid SiteId
            {
                // Parameters live in the Command base; an unset siteId reads as Guid.Empty.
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
            // The container needs an IConfiguration registered before it can build PromptCommand,
            // whose only constructor takes one.
            IoC.Configure.RegisterInstance<IConfiguration>(configuration);

            PromptCommand command = IoC.Resolve<PromptCommand>();
            Assert.Equal(Severity.Warning, command.ExecuteWithResult().Status.Severity);

            command.SiteId = Guid.NewGuid();
            CommandResult result = command.ExecuteWithResult();
            Assert.Equal(Severity.Success, result.Status.Severity);
            Assert.Equal(group, result.Value);
        }

        // One Workforce database installed by WorkforceUpgradeDLL for the settings, group and sync tests.
        private static readonly Lazy<string> database = new Lazy<string>(() => SqlStandIn.InstallWorkforce("Core"));

        private static void Execute(string cs, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(cs))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void SiteSettingsLoadTypedAndSaveOnlyWhatChanged()
        {
            string cs = database.Value;
            Guid group = Guid.NewGuid();
            // ConfigValue '1' is DayOfWeek 1, Monday, and the row is tied to the group the
            // configuration is loaded for next.
            Execute(cs, "INSERT INTO Config (ConfigId, ConfigKey, ConfigValue, ConfigName, GroupId) VALUES (NEWID(), 'StartDayOfWeek', '1', 'SITEPARAM', @p0)", group);

            WorkforceDatabaseConfiguration config = new WorkforceDatabaseConfiguration(cs, group);
            config.Load();
            Assert.Equal(DayOfWeek.Monday, config.GetValue<DayOfWeek>(SiteSettingConfigSwitches.StartDayOfWeek));
            Assert.Equal(group, config.GetValue<Guid>(SiteSettingConfigSwitches.GroupId));
            // No SyncPort row was inserted, so 9000 comes from the configuration's own default.
            Assert.Equal(9000, config.GetInt(SiteSettingConfigSwitches.SyncPort));
            config.SetProperty(SiteSettingConfigSwitches.SyncHost, "127.0.0.1");
            config.SetProperty(SiteSettingConfigSwitches.SyncPort, 9001);
            // The reread below checks that both new values were stored and that the loaded day was
            // kept.
            config.Save();

            // As the sync library flags a running sync: set and cleared without loading first.
            WorkforceDatabaseConfiguration flag = new WorkforceDatabaseConfiguration(cs, Guid.Empty);
            flag.SetProperty(SiteSettingConfigSwitches.SyncStart, DateTime.Now);
            flag.Save();
            // A second instance on the same empty group id, loaded from the database, sees what
            // the flag instance saved without sharing memory with it.
            WorkforceDatabaseConfiguration server = new WorkforceDatabaseConfiguration(cs, Guid.Empty);
            server.Load();
            Assert.True(server.ContainsKey(SiteSettingConfigSwitches.SyncStart));
            // Clearing and saving must delete the row, since server.Load then no longer finds the
            // key.
            flag.ClearProperty(SiteSettingConfigSwitches.SyncStart);
            flag.Save();
            server.Load();
            Assert.False(server.ContainsKey(SiteSettingConfigSwitches.SyncStart));

            WorkforceDatabaseConfiguration reread = new WorkforceDatabaseConfiguration(cs, group);
            reread.Load();
            Assert.Equal("127.0.0.1", reread.GetString(SiteSettingConfigSwitches.SyncHost));
            // Assert.Equal on objects needs the same boxed types, so GetProperty must give back an
            // int 9001 and a DayOfWeek, not strings.
            Assert.Equal(9001, reread.GetProperty(SiteSettingConfigSwitches.SyncPort));
            Assert.Equal(DayOfWeek.Monday, reread.GetProperty(SiteSettingConfigSwitches.StartDayOfWeek));
        }

        [Fact]
        public void GroupsAreCreatedListedAndUpdated()
        {
            string cs = database.Value;
            // This manager is given the connection string; the one built below has none and relies
            // on GlobalConnectionString.
            AreaDbManager manager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs), cs);
            Area group = new Area { Description = "North", ProvisionType = ProvisionType.Client };
            manager.CreateGroup(group);
            manager.CreateGroup(new Area { Description = "South" });
            using (SqlConnection connection = new SqlConnection(cs))
            {
                connection.Open();
                // A site row under North, with SuperAreaId and GroupId both set to North's id and
                // SiteId set to its own id.
                SqlCommand site = new SqlCommand("INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Id, @Group, 'Site', @Id, @Group)", connection);
                site.Parameters.AddWithValue("@Id", Guid.NewGuid());
                site.Parameters.AddWithValue("@Group", group.Id);
                site.ExecuteNonQuery();
            }

            BaseDBManager.GlobalConnectionString = cs;
            List<Area> groups = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(cs), new SiteTargetDbReader(cs)).RetrieveGroupList();
            // Groups come back North then South, and the added site row is not listed as a group.
            Assert.Equal(new[] { "North", "South" }, groups.Select(o => o.Description));
            Area north = groups[0];
            Assert.Equal(group.Id, north.Id);
            Assert.Equal(ProvisionType.Client, north.ProvisionType);
            north.ProvisionType = ProvisionType.Server;
            // Update is keyed by id, and afterwards the first listed group must read Server.
            manager.Update(north.Id, north);
            Assert.Equal(ProvisionType.Server, manager.RetrieveGroupList()[0].ProvisionType);
        }

        [Fact]
        public void SyncInfoAndVersionAreRecorded()
        {
            string cs = database.Value;
            // The install records the schema's version.
            Assert.Equal(new Version(7, 5, 0, 11), new ApplicationVersionDBManager(cs).RetrieveCurrentVersion().DatabaseVersion);

            Guid group = Guid.NewGuid();
            DateTime time = new DateTime(2024, 5, 6, 7, 8, 9);
            SyncInfoDbManager syncInfo = new SyncInfoDbManager(cs);
            // Setting the version twice for one group must leave a single row holding 41, with the
            // last sync time kept.
            syncInfo.SetSyncVersion(group, 40);
            syncInfo.SetLastSyncTime(group, time);
            syncInfo.SetSyncVersion(group, 41);
            using (SqlConnection connection = new SqlConnection(cs))
            {
                connection.Open();
                // Two rows are added around the installed version: an older 3.9.0, and an 8.0.1
                // with a later date, which the last assertion expects to be current.
                new SqlCommand("INSERT INTO AppVersion VALUES ('2020-01-01', '3.9.0', '3.9.0', '3.9.0')", connection).ExecuteNonQuery();
                new SqlCommand("INSERT INTO AppVersion VALUES ('2099-01-01', '8.0.1', '8.0.1', '8.0.1')", connection).ExecuteNonQuery();
                SqlDataReader reader = new SqlCommand("SELECT GroupId, SyncVersion, LastSyncTime FROM SyncInfo", connection).ExecuteReader();
                Assert.True(reader.Read());
                Assert.Equal(group, reader.GetGuid(0));
                Assert.Equal(41, reader.GetInt32(1));
                Assert.Equal(time, reader.GetDateTime(2));
                // Only this test in the class writes SyncInfo, so there must be exactly one row.
                Assert.False(reader.Read());
            }
            Assert.Equal(new Version(8, 0, 1), new ApplicationVersionDBManager(cs).RetrieveCurrentVersion().DatabaseVersion);
        }
    }
}
