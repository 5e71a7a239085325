/*
 * Runs UpgradeWorker.RunUpgrade through the Upgrade helper against a new, randomly named catalog
 * in each test, reached from master's connection string with InitialCatalog swapped in. The tests
 * cover a fresh install checked against WorkforceDbSchema with the comparator engine, an older
 * table brought up to the schema, an install with plugins ignored, and a plugin run a second time.
 * Scalar serves for queries and DDL alike, since ExecuteScalar returns null when a statement
 * yields no rows.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Engines.MSSQL;
using Workforce.Tests.Helpers;
using WorkforceUpgrade.DLL;
using Xunit;

namespace Workforce.Tests
{
    public class UpgradeTests
    {
        [Fact]
        public void RunUpgradeInstallsANewDatabaseAndASecondRunChangesNothing()
        {
            // The installer writes SQL-login UDL files from the opened connection's string.
            string master = SqlStandIn.ConnectionString("master") + ";Persist Security Info=True";
            string database = "Workforce" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string target = new SqlConnectionStringBuilder(master) { InitialCatalog = database }.ToString();
            var schema = new WorkforceDbSchema();

            Upgrade(master, database, schema);

            // Counting each table's rows throws SqlException if a table is missing, so this loop
            // checks that every table exists without needing an assert.
            foreach (DbTable table in schema.Tables)
                Scalar(target, "SELECT COUNT(*) FROM [" + table.TableName + "]");
            // Trim allows for a padded fixed-width column.
            Assert.Equal("7.5.0.11", Scalar(target, "SELECT DatabaseVersion FROM AppVersion").ToString().Trim());
            Assert.Equal(1, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM Calendar WHERE Description='Default'")));
            Assert.Equal(1, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM SecUserGroup WHERE Description='Duty Managers'")));

            // A second run finds no table to change and adds no data.
            var importer = new MSSQLTableImporter(target);
            var producer = new MSSQLComparisonProducer(target);
            // Each table is read back from the live catalog and compared with its schema
            // definition. An empty difference list means the install matches exactly.
            foreach (DbTable table in schema.OrderedTableList)
                Assert.Empty(producer.DoComparison(table, importer.Import(table.TableName, database, schema.Collation), database));
            // The second run uses a fresh schema object, and the counts below show the plugins add
            // no duplicate rows.
            Upgrade(master, database, new WorkforceDbSchema());
            Assert.Equal(1, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM AppVersion")));
            Assert.Equal(1, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM Calendar")));
            Assert.Equal(2, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM SecUserGroup"))); // Duty Managers and Support
        }

        [Fact]
        public void RunUpgradeBringsAnOlderDatabaseToTheSchema()
        {
            string master = SqlStandIn.ConnectionString("master") + ";Persist Security Info=True";
            string database = "Workforce" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string target = new SqlConnectionStringBuilder(master) { InitialCatalog = database }.ToString();
            Upgrade(master, database, new WorkforceDbSchema());
            // As a database before 7.5.0.11: no CloudLeaveRequestId or IsCertificateRequired (which has a default), still the retired StdDayTypeCodeId.
            Scalar(target, "ALTER TABLE CalendarEmployee DROP COLUMN CloudLeaveRequestId");
            // The default constraint is dropped first because SQL Server refuses to drop a column
            // that a default constraint depends on.
            Scalar(target, "ALTER TABLE CalendarEmployee DROP CONSTRAINT DF_CalendarEmployee_IsCertificateRequired");
            Scalar(target, "ALTER TABLE CalendarEmployee DROP COLUMN IsCertificateRequired");
            Scalar(target, "ALTER TABLE CalendarEmployee ADD StdDayTypeCodeId int NULL");

            var schema = new WorkforceDbSchema();
            // The upgrade adds CloudLeaveRequestId back and removes StdDayTypeCodeId, as the
            // column counts below check.
            Upgrade(master, database, schema);
            // The column added back with its default needs nothing more.
            Assert.Empty(new MSSQLComparisonProducer(target).DoComparison(schema.Tables.First(t => t.TableName == "CalendarEmployee"),
                new MSSQLTableImporter(target).Import("CalendarEmployee", database, schema.Collation), database));

            string columns = "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'CalendarEmployee' AND COLUMN_NAME = ";
            Assert.Equal(1, Convert.ToInt32(Scalar(target, columns + "'CloudLeaveRequestId'")));
            Assert.Equal(0, Convert.ToInt32(Scalar(target, columns + "'StdDayTypeCodeId'")));
        }

        [Fact]
        public void RunUpgradeWithPluginsIgnoredInstallsTheTablesAlone()
        {
            string master = SqlStandIn.ConnectionString("master") + ";Persist Security Info=True";
            string database = "Workforce" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string target = new SqlConnectionStringBuilder(master) { InitialCatalog = database }.ToString();

            Upgrade(master, database, new WorkforceDbSchema(), true);

            // With IgnorePlugins set, the tables exist but stay empty, so the default Calendar and
            // the user groups come from plugins.
            Assert.Equal(0, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM Calendar")));
            Assert.Equal(0, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM SecUserGroup")));
        }

        [Fact]
        public void DutyManagersPluginRunAgainKeepsOneGroup()
        {
            string master = SqlStandIn.ConnectionString("master") + ";Persist Security Info=True";
            string database = "Workforce" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string target = new SqlConnectionStringBuilder(master) { InitialCatalog = database }.ToString();
            Upgrade(master, database, new WorkforceDbSchema());

            var plugin = new WorkforceUpgrade.DLL.Plugins.DutyManagerToProfilePlugin();
            // Setup takes the target catalog's connection string, and Execute then runs the plugin
            // again on a catalog where the full upgrade has already run it.
            plugin.Setup(target);
            plugin.Execute(null);

            Assert.Equal(1, Convert.ToInt32(Scalar(target, "SELECT COUNT(*) FROM SecUserGroup WHERE Description='Duty Managers'")));
        }

        private static void Upgrade(string connectionString, string database, WorkforceDbSchema schema, bool ignorePlugins = false)
        {
            // WorkerReportsProgress is set because BackgroundWorker.ReportProgress throws when it
            // is false. The worker itself never runs, since RunUpgrade is called directly on the
            // test thread.
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            var e = new DoWorkEventArgs(null);
            // The worker's connection targets master, and the catalog name is passed separately.
            // RunUpgrade reports success by setting e.Result to true, which the by-ref argument
            // carries back.
            new UpgradeWorker(new SqlConnection(connectionString)) { IgnorePlugins = ignorePlugins }.RunUpgrade(worker, ref e, schema, database);
            Assert.Equal(true, e.Result);
        }

        private static object Scalar(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }
    }
}
