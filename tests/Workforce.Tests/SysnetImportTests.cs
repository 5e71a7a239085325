/*
 * Runs SysnetImportTool as a separate process against catalogs built by Database. The first test
 * imports hourly sales from a source catalog passed with -l. The second exports wages to an
 * HttpListener at the group's ZenUploadUrl. Each catalog gets only the tables that test's path
 * reads or writes, with the Config table shared through ConfigTable, and Scalar queries check the
 * results afterwards.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class SysnetImportTests
    {
        private const string ConfigTable = "CREATE TABLE Config (ConfigId UNIQUEIDENTIFIER PRIMARY KEY, ConfigKey VARCHAR(255) NOT NULL, ConfigValue VARCHAR(MAX) NULL, ConfigName VARCHAR(50) NOT NULL, GroupId UNIQUEIDENTIFIER NOT NULL)";

        /// <summary>
        /// The random suffix keeps each run's catalog separate, and the statements run in order on
        /// one connection through Execute.
        /// </summary>
        private static string Database(string catalog, params string[] sql)
        {
            string connectionString = SqlStandIn.ConnectionString(catalog + Guid.NewGuid().ToString("N").Substring(0, 8));
            Execute(connectionString, sql);
            return connectionString;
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

        private static object Scalar(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        [Fact]
        public void RevenueImportSumsEachHourOnceAndCopiesTheDays()
        {
            Guid group = Guid.NewGuid(), site = Guid.NewGuid(), stream = Guid.NewGuid();
            // This is the top of the hour two hours ago, so both sales hours are already past. At
            // 14:35 it is 12:00 and the second sale falls at 13:00; before 02:00 it falls on the
            // previous day.
            DateTime hour = DateTime.Now.Date.AddHours(DateTime.Now.Hour - 2);
            string sale = "INSERT INTO HourlySales VALUES ('" + stream + "', '" + site + "', '{0:yyyy-MM-dd HH:mm:ss}', {1})";
            // Two sales share the first hour (100.5 + 20), and one sits in the next hour (30).
            string sysnet = Database("Sysnet",
                "CREATE TABLE RevenueStreams (Id UNIQUEIDENTIFIER PRIMARY KEY, SiteId UNIQUEIDENTIFIER NOT NULL)",
                "CREATE TABLE HourlySales (RevenueStreamId UNIQUEIDENTIFIER, SiteId UNIQUEIDENTIFIER, SalesHour DATETIME, Amount MONEY)",
                "INSERT INTO RevenueStreams VALUES ('" + stream + "', '" + site + "')",
                string.Format(sale, hour, 100.5), string.Format(sale, hour, 20), string.Format(sale, hour.AddHours(1), 30));
            string workforce = Database("Revenue", ConfigTable,
                "CREATE TABLE RevenueStream (Id UNIQUEIDENTIFIER PRIMARY KEY, SiteId UNIQUEIDENTIFIER NOT NULL)",
                "CREATE TABLE HourlyRevenue (RevStreamId UNIQUEIDENTIFIER, SiteId UNIQUEIDENTIFIER, DateTime DATETIME, ActualsInd BIT, Hour INT, Amount MONEY, PRIMARY KEY (RevStreamId, SiteId, DateTime, ActualsInd, Hour))",
                "CREATE TABLE Revenue (RevStreamID UNIQUEIDENTIFIER, DateTime DATETIME, ActualsInd BIT, Amount MONEY, PRIMARY KEY (RevStreamID, DateTime, ActualsInd))");

            // Passing -si without a group makes the tool print its usage instead of importing.
            Assert.Contains("Usage: SysnetImportTool", ProgramRun.Run("SysnetImportTool", "-si", "Workforce", workforce));
            // The -l value is quoted so the whole source connection string reaches the tool as one
            // argument. The site id is passed in upper case.
            string arguments = "-g " + group + " -si -sr -s " + site.ToString().ToUpperInvariant() + " \"-l=" + sysnet + "\"";
            // Running the import twice checks that a rerun replaces the imported figures rather
            // than adding to them.
            for (int run = 0; run < 2; run++)
            {
                string output = ProgramRun.Run("SysnetImportTool", arguments, "Workforce", workforce);
                Assert.Contains("Importing RevenueStreams", output);
                Assert.Contains("Importing HourlyRevenue", output);
                Assert.EndsWith("Application Terminating\n", output.Replace("\r", ""));
            }

            Assert.Equal(1, Convert.ToInt32(Scalar(workforce, "SELECT COUNT(*) FROM RevenueStream WHERE SiteId='" + site + "'")));
            // 120.5 is the first hour's two sales summed once across both runs. Had the second run
            // added again, this would read 241.
            Assert.Equal(120.5m, Convert.ToDecimal(Scalar(workforce, "SELECT Amount FROM HourlyRevenue WHERE Hour=" + hour.Hour)));
            Assert.Equal(2, Convert.ToInt32(Scalar(workforce, "SELECT COUNT(*) FROM HourlyRevenue")));
            // All actual rows sum to 120.5 + 30 = 150.5, whether the two hours fall on one day or
            // two.
            Assert.Equal(150.5m, Convert.ToDecimal(Scalar(workforce, "SELECT SUM(Amount) FROM Revenue WHERE ActualsInd=1")));
            Assert.Equal(1, Convert.ToInt32(Scalar(workforce, "SELECT COUNT(*) FROM Config WHERE ConfigKey='SysnetImporter.LastImportTime_" + site + "'")));
            // The tool records its last import per site and leaves no RevenueImportStart row,
            // which is the marker the sync client refuses to run under.
            Assert.Equal(0, Convert.ToInt32(Scalar(workforce, "SELECT COUNT(*) FROM Config WHERE ConfigKey='RevenueImportStart'")));
        }

        [Fact]
        public void ZenExportPostsTheGroupsWagesOfTheWeekToTheUploadAddress()
        {
            Guid group = Guid.NewGuid(), area = Guid.NewGuid(), otherArea = Guid.NewGuid();
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            // HttpListener prefixes must end in a slash, hence the trailing /zen/.
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/zen/";
            probe.Stop();
            // Each row is dated today at 09:00, has a week-ending date three days ahead and an
            // actuals flag of 0. The group's two rows total 40 + 2.5 = 42.5, and the third row
            // belongs to another group.
            string wages = "INSERT INTO AreaHourlyWages VALUES ('" + DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + "', '{0}', '{1}', '" + DateTime.Today.ToString("yyyy-MM-dd") + " 09:00:00', 0, {2}, NEWID())";
            string workforce = Database("Zen", ConfigTable,
                "CREATE TABLE AreaHourlyWages (WeekendingDate SMALLDATETIME, GroupId UNIQUEIDENTIFIER, AreaId UNIQUEIDENTIFIER, DateHour SMALLDATETIME, ActualsIndicator BIT, TotalWages MONEY, EmployeeId UNIQUEIDENTIFIER)",
                string.Format(wages, group, area, 40), string.Format(wages, group, area, 2.5), string.Format(wages, Guid.NewGuid(), otherArea, 99),
                "INSERT INTO Config VALUES (NEWID(), 'ZenUploadUrl', '" + url + "', 'SITEPARAM', '" + group + "')");

            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                // The listener starts and waits for its one request before the tool runs, so the
                // upload has somewhere to land. The continuation reads the body and closes the
                // response so the tool's request completes.
                listener.Start();
                Task<string> upload = listener.GetContextAsync().ContinueWith(t =>
                {
                    string body = new StreamReader(t.Result.Request.InputStream).ReadToEnd();
                    t.Result.Response.Close();
                    return body;
                });
                string output = ProgramRun.Run("SysnetImportTool", "-z -g " + group, "Workforce", workforce);
                Assert.Contains("Exporting to Zen", output);
                // If no request arrives within ten seconds, the tool's output becomes the failure
                // message.
                Assert.True(upload.Wait(10000), output);
                Assert.Contains("AreaId=\"" + area + "\"", upload.Result);
                // The amount is matched as a prefix, so 42.5 passes however many trailing digits
                // the tool writes.
                Assert.Contains("Amount=\"42.5", upload.Result);
                // The other group's area must be absent from the upload.
                Assert.DoesNotContain(otherArea.ToString(), upload.Result);
            }
        }
    }
}
