/*
 * Runs the SyncClient and SyncService programs as separate processes through ProgramRun and checks
 * the catalogs they leave behind. The first test installs a server catalog and a site catalog,
 * provisions the group for TCP sync, runs the client once and checks that rows moved both ways.
 * The second test builds bare catalogs with Database to check the refusals the client prints
 * before it records anything. Group, Setting and Batch only build INSERT text, which Database or
 * Execute then runs in order on one connection.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Workforce.Tests.Helpers;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    public class SyncTests
    {
        /// <summary>
        /// Creates a catalog with a random suffix that holds only Config, Area and SyncInfo, then
        /// runs the caller's statements in order on the same connection. Those three tables are all
        /// the early-stop checks of the second test touch.
        /// </summary>
        private static string Database(string catalog, params string[] sql)
        {
            string connectionString = SqlStandIn.ConnectionString(catalog + Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (string statement in new[]
                {
                    "CREATE TABLE Config (ConfigId UNIQUEIDENTIFIER PRIMARY KEY, ConfigKey VARCHAR(255) NOT NULL, ConfigValue VARCHAR(MAX) NULL, ConfigName VARCHAR(50) NOT NULL, GroupId UNIQUEIDENTIFIER NOT NULL)",
                    "CREATE TABLE Area (ID UNIQUEIDENTIFIER PRIMARY KEY, Description NVARCHAR(50), SuperAreaId UNIQUEIDENTIFIER NULL, SiteId UNIQUEIDENTIFIER NULL, GroupId UNIQUEIDENTIFIER, ProvisionType TINYINT)",
                    "CREATE TABLE SyncInfo (GroupId UNIQUEIDENTIFIER PRIMARY KEY, SyncVersion INT NOT NULL DEFAULT 0, LastSyncTime DATETIME NULL)"
                })
                    new SqlCommand(statement, connection).ExecuteNonQuery();
                foreach (string statement in sql)
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
            return connectionString;
        }

        /// <summary>
        /// Fills Area's six columns by position, so the VALUES order must follow the CREATE TABLE
        /// in Database. The id doubles as the row's GroupId.
        /// </summary>
        private static string Group(Guid id, string name) => "INSERT INTO Area VALUES ('" + id + "', '" + name + "', NULL, NULL, '" + id + "', 2)";

        /// <summary>
        /// Writes a SITEPARAM row for the group. An int value such as the port is concatenated as
        /// its decimal text.
        /// </summary>
        private static string Setting(Guid group, string key, object value) => "INSERT INTO Config VALUES (NEWID(), '" + key + "', '" + value + "', 'SITEPARAM', '" + group + "')";

        private static object Scalar(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        private static void Execute(string connectionString, params string[] sql)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (string statement in sql)
                    new SqlCommand(statement, connection).ExecuteNonQuery();
            }
        }

        private static string Batch(Guid group, string description) => "INSERT INTO ReportBatch (Id, GroupId, Description) VALUES (NEWID(), '" + group + "', '" + description + "')";

        [Fact]
        public void SyncClientMovesTheGroupsRowsBothWaysAndRecordsIt()
        {
            // Binding port 0 lets the OS pick a free port, which is read and then released so the
            // service can listen on it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Guid group = Guid.NewGuid();
            string area = "INSERT INTO Area (ID, Description, GroupId, ProvisionType) VALUES ('" + group + "', 'Site', '" + group + "', 2)";
            string server = SqlStandIn.InstallWorkforce("SyncServer" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string site = SqlStandIn.InstallWorkforce("SyncSite" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Execute(server, area, Batch(group, "server one"), Batch(group, "server two"), Batch(Guid.NewGuid(), "other group"));
            // Only the site gets SyncHost and SyncPort, which point it at the service. The server
            // also holds a batch for a different group, which must stay behind.
            Execute(site, area, Setting(group, "SyncHost", "127.0.0.1"), Setting(group, "SyncPort", port), Batch(group, "site one"), Batch(group, "site two"));

            using (Process service = ProgramRun.Start("SyncService", "--console", "Server", server, "SyncAddress", "http://127.0.0.1:" + port))
            {
                try
                {
                    // Reading the first output line blocks until the service reports that it is
                    // listening, so provisioning below does not start before the endpoint exists.
                    Assert.StartsWith("Sync service listening on http://127.0.0.1:" + port, service.StandardOutput.ReadLine());
                    // As Database Upgrade in SyncMode Client provisions the group.
                    var synchroniser = new Sync.Library.WorkforceDbSynchroniser(site);
                    // The server side is provisioned before the client side, and
                    // IsClientProvisionedTCP confirms the client step worked before the client
                    // program runs.
                    synchroniser.ProvisionServerTCP(group, "127.0.0.1", port);
                    synchroniser.ProvisionClientTCP(group, WorkforceDbSchema.TemplateVersion, site, "127.0.0.1", port);
                    Assert.True(synchroniser.IsClientProvisionedTCP(group, WorkforceDbSchema.TemplateVersion, "127.0.0.1", port, site));
                    // Stripping \r lets the checks match \n endings. Both change counts must be at
                    // least 1, since each side had rows the other lacked.
                    string output = ProgramRun.Run("SyncClient", "", "Workforce", site).Replace("\r", "");
                    Assert.StartsWith("Starting Sync\n", output);
                    Assert.Matches("Upload Changes Applied :[1-9]", output);
                    Assert.Matches("Download Changes Applied :[1-9]", output);
                    Assert.EndsWith("Sync Completed\n", output);
                }
                finally
                {
                    // The service is killed and waited for before its working directory is
                    // deleted, since Windows keeps a running process's files locked.
                    service.Kill();
                    service.WaitForExit();
                    System.IO.Directory.Delete(service.StartInfo.WorkingDirectory, true);
                }
            }
            string synced = "SELECT COUNT(*) FROM ReportBatch WHERE GroupId='" + group + "' AND Description IN ('server one', 'server two', 'site one', 'site two')";
            // There were two server batches and two site batches, so each side counting 4 shows
            // both the upload and the download.
            Assert.Equal(4, Convert.ToInt32(Scalar(server, synced)));
            Assert.Equal(4, Convert.ToInt32(Scalar(site, synced)));
            // The other group's batch stays on the server, so only the group's rows move.
            Assert.Equal(0, Convert.ToInt32(Scalar(site, "SELECT COUNT(*) FROM ReportBatch WHERE Description = 'other group'")));
            Assert.Equal(WorkforceDbSchema.TemplateVersion, Convert.ToInt32(Scalar(site, "SELECT SyncVersion FROM SyncInfo WHERE GroupId='" + group + "'")));
            // No SyncStart row remains once the client has finished.
            Assert.Equal(0, Convert.ToInt32(Scalar(site, "SELECT COUNT(*) FROM Config WHERE ConfigKey='SyncStart'")));
        }

        [Fact]
        public void SyncClientStopsWithoutSettingsOnASyncServerAndWhileTheRevenueImportRuns()
        {
            Guid group = Guid.NewGuid();
            // An empty connection string produces the setup message instead of a sync.
            Assert.Contains("Connection String not correctly setup.", ProgramRun.Run("SyncClient", "", "Workforce", ""));
            string server = Database("SyncTwoGroups", Group(group, "A"), Group(Guid.NewGuid(), "B"));
            // Two groups in Area make the catalog look like a sync server, so the client stops.
            Assert.Contains("Appears to be a sync server.", ProgramRun.Run("SyncClient", "", "Workforce", server));
            string importing = Database("SyncImporting", Group(group, "A"), Setting(Guid.Empty, "RevenueImportStart", "2020-01-01 00:00:00"));
            // A RevenueImportStart row stops the sync while an import is marked as running. An
            // empty SyncInfo shows the client stopped before recording any sync.
            Assert.Contains("Revenue Importer is running.", ProgramRun.Run("SyncClient", "", "Workforce", importing));
            Assert.Equal(0, Convert.ToInt32(Scalar(importing, "SELECT COUNT(*) FROM SyncInfo")));
        }
    }
}
