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

        private static string Group(Guid id, string name) => "INSERT INTO Area VALUES ('" + id + "', '" + name + "', NULL, NULL, '" + id + "', 2)";

        private static string Setting(Guid group, string key, object value) => "INSERT INTO Config VALUES (NEWID(), '" + key + "', '" + value + "', 'SITEPARAM', '" + group + "')";

        private static object Scalar(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void SyncClientRunsASessionWithTheSyncServiceAndRecordsIt()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Guid group = Guid.NewGuid();
            string server = Database("SyncServer");
            string site = Database("SyncSite", Group(group, "Site"), Setting(group, "SyncHost", "127.0.0.1"), Setting(group, "SyncPort", port));

            using (Process service = ProgramRun.Start("SyncService", "--console", "Server", server, "SyncAddress", "http://127.0.0.1:" + port))
            {
                try
                {
                    Assert.StartsWith("Sync service listening on http://127.0.0.1:" + port, service.StandardOutput.ReadLine());
                    string output = ProgramRun.Run("SyncClient", "", "Workforce", site);
                    Assert.Equal("Starting Sync\nSync Completed\n", output.Replace("\r", ""));
                }
                finally
                {
                    service.Kill();
                    service.WaitForExit();
                    System.IO.Directory.Delete(service.StartInfo.WorkingDirectory, true);
                }
            }
            Assert.Equal(WorkforceDbSchema.TemplateVersion, Convert.ToInt32(Scalar(site, "SELECT SyncVersion FROM SyncInfo WHERE GroupId='" + group + "'")));
            Assert.Equal(0, Convert.ToInt32(Scalar(site, "SELECT COUNT(*) FROM Config WHERE ConfigKey='SyncStart'")));
        }

        [Fact]
        public void SyncClientStopsWithoutSettingsOnASyncServerAndWhileTheRevenueImportRuns()
        {
            Guid group = Guid.NewGuid();
            Assert.Contains("Connection String not correctly setup.", ProgramRun.Run("SyncClient", "", "Workforce", ""));
            string server = Database("SyncTwoGroups", Group(group, "A"), Group(Guid.NewGuid(), "B"));
            Assert.Contains("Appears to be a sync server.", ProgramRun.Run("SyncClient", "", "Workforce", server));
            string importing = Database("SyncImporting", Group(group, "A"), Setting(Guid.Empty, "RevenueImportStart", "2020-01-01 00:00:00"));
            Assert.Contains("Revenue Importer is running.", ProgramRun.Run("SyncClient", "", "Workforce", importing));
            Assert.Equal(0, Convert.ToInt32(Scalar(importing, "SELECT COUNT(*) FROM SyncInfo")));
        }
    }
}
