/*
 * Checks DatabaseConfiguration, HttpMessageRepository and plain SqlClient transactions against
 * catalogs from SqlStandIn.ConnectionString, each test under its own catalog name. Each test first
 * creates the tables it needs through Execute and only then builds the class under test, so that
 * class meets exactly the schema written here. The last test skips that step to show how a missing
 * table surfaces.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using RENDALOR.Common.Messaging.Http;
using RENDALOR.Configuration;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class SqlServerStandInTests
    {
        [Fact]
        public void DatabaseConfigurationKeepsEachNamesSettingsInConfigTable()
        {
            string cs = SqlStandIn.ConnectionString("ConfigTests");
            Execute(cs, @"CREATE TABLE [dbo].[Config] (ConfigId uniqueidentifier NOT NULL DEFAULT (NEWID()) PRIMARY KEY,
                ConfigKey varchar(255) NOT NULL, ConfigValue varchar(max) NULL, ConfigName varchar(50) NOT NULL,
                GroupId uniqueidentifier NOT NULL DEFAULT ('00000000-0000-0000-0000-000000000000'))");
            // Both configurations share one table and differ only in the final name, which picks
            // the ConfigName rows each one sees. Since nothing is ever written through other, the
            // empty checks below show that scoping.
            var source = new DataSource(cs, typeof(SqlConnection));
            var site = new DatabaseConfiguration(source, "Config", "ConfigName", "ConfigKey", "ConfigValue", "SITEPARAM");
            var other = new DatabaseConfiguration(source, "Config", "ConfigName", "ConfigKey", "ConfigValue", "OTHER");

            // WeekStart is set twice but GetKeys lists it once, holding the later value 4, so
            // SetProperty replaces the value rather than adding a second row.
            site.SetProperty("WeekStart", 3);
            // GetString returns only the first item of this comma-separated value, "a@x".
            site.AddProperty("Recipients", "a@x, b@y");
            site.SetProperty("WeekStart", 4);

            Assert.Equal(4, site.GetInt("WeekStart"));
            Assert.Equal("a@x", site.GetString("Recipients"));
            Assert.Equal(new[] { "Recipients", "WeekStart" }, site.GetKeys().OrderBy(k => k));
            Assert.True(other.IsEmpty());
            Assert.False(other.ContainsKey("WeekStart"));
        }

        [Fact]
        public void HttpMessageRepositoryQueuesPopsRequeuesAndRemoves()
        {
            string cs = SqlStandIn.ConnectionString("MessagingTests");
            // The script runs as one ExecuteNonQuery batch, so it cannot contain GO separators,
            // which SqlCommand does not understand.
            Execute(cs, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpXmlExportQueue.sql")));
            var repository = new HttpMessageRepository(cs);
            int id = repository.QueueMessage(new HttpXmlMessage
            {
                Uri = new Uri("http://127.0.0.1/roster"), Method = HttpMessageMethod.Put,
                ContentType = "text/xml", Message = "<roster/>", Username = "user"
            });

            HttpXmlMessage popped = repository.PopMessage();
            Assert.Equal(id, popped.Id);
            Assert.Equal(HttpMessageMethod.Put, popped.Method);
            Assert.Equal("<roster/>", popped.Message);
            Assert.Equal("user", popped.Username);
            // An unset password reads back as an empty string, not null.
            Assert.Equal("", popped.Password);
            Assert.True(popped.NextSendDate <= DateTime.Now);

            // A send date an hour ahead hides the message, so PopMessage returns null. Moving the
            // date a minute back makes the message due again, and after the two requeues its
            // ErrorCount reads 2.
            repository.Requeue(id, DateTime.Now.AddHours(1));
            Assert.Null(repository.PopMessage());
            repository.Requeue(id, DateTime.Now.AddMinutes(-1));
            Assert.Equal(2, repository.PopMessage().ErrorCount);
            Assert.Null(repository.PopMessage(1));

            // The message is already due, yet nothing is popped after removal, so RemoveMessage
            // deletes it outright.
            repository.RemoveMessage(id);
            Assert.Null(repository.PopMessage());
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRows()
        {
            string cs = SqlStandIn.ConnectionString("TransactionTests");
            Execute(cs, "CREATE TABLE Shift (Id uniqueidentifier NOT NULL PRIMARY KEY, Hours decimal(5,2) NOT NULL)");
            using (var connection = new SqlConnection(cs))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    var insert = new SqlCommand("INSERT INTO Shift (Id, Hours) VALUES (@Id, @Hours)", connection, transaction);
                    insert.Parameters.AddWithValue("@Id", Guid.NewGuid());
                    insert.Parameters.AddWithValue("@Hours", 7.5m);
                    Assert.Equal(1, insert.ExecuteNonQuery());
                    transaction.Rollback();
                }
                // This runs after the transaction block because SqlClient rejects a command that
                // lacks the pending transaction on its connection. COUNT(*) yields an int, so the
                // boxed result compares equal to 0.
                Assert.Equal(0, new SqlCommand("SELECT COUNT(*) FROM Shift", connection).ExecuteScalar());
            }
        }

        [Fact]
        public void MissingTableSurfacesAsSqlException()
        {
            // Construction succeeds on a catalog that lacks the queue table. The error only comes
            // with the first PopMessage, and SQL Server's invalid-object message names the table.
            var repository = new HttpMessageRepository(SqlStandIn.ConnectionString("EmptyCatalog"));
            var error = Assert.Throws<SqlException>(() => repository.PopMessage());
            Assert.Contains("HttpXmlExportQueue", error.Message);
        }

        /// <summary>
        /// Opens and disposes a fresh connection on each call, so each setup statement commits on
        /// its own, apart from the connections the tested classes open.
        /// </summary>
        private static void Execute(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
