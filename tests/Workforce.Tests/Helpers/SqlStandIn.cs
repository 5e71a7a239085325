using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using WorkforceUpgrade.DLL;

namespace Workforce.Tests.Helpers
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) in this process once per test run, on a free
    /// loopback port with its catalogs in a fresh temp folder.
    /// </summary>
    public static class SqlStandIn
    {
        private static readonly Lazy<int> port = new Lazy<int>(() =>
            SqlServer.Server.Start(0, Path.Combine(Path.GetTempPath(), "sqlstandin-" + Guid.NewGuid().ToString("N"))).Port);

        /// <summary>A SqlClient connection string for the catalog, which is created if absent.</summary>
        public static string ConnectionString(string catalog)
        {
            string server = "Data Source=127.0.0.1," + port.Value + ";User ID=sa;Password=standin;";
            using (var connection = new SqlConnection(server + "Initial Catalog=master"))
            using (var command = new SqlCommand("CREATE DATABASE [" + catalog + "]", connection))
            {
                connection.Open();
                try { command.ExecuteNonQuery(); }
                catch (SqlException e) when (e.Number == 1801) { }
            }
            return server + "Initial Catalog=" + catalog;
        }

        /// <summary>Installs a Workforce database through WorkforceUpgradeDLL's upgrade and returns its connection string.</summary>
        public static string InstallWorkforce(string catalog)
        {
            string master = ConnectionString("master") + ";Persist Security Info=True";
            DoWorkEventArgs e = new DoWorkEventArgs(null);
            new UpgradeWorker(new SqlConnection(master)).RunUpgrade(new BackgroundWorker { WorkerReportsProgress = true }, ref e, new WorkforceDbSchema(), catalog);
            return new SqlConnectionStringBuilder(master) { InitialCatalog = catalog }.ToString();
        }

        /// <summary>Runs the statement on the database, its values as @p0, @p1, ….</summary>
        public static void Execute(string connectionString, string sql, params object[] values)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
