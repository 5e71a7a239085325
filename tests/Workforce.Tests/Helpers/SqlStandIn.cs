using System;
using System.Data.SqlClient;
using System.IO;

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
    }
}
