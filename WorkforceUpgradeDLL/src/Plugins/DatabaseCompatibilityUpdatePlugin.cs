/*
 * Raises the connected database's compatibility level to the highest level the server's version
 * supports, and never lowers it. Execute reads the current level from sys.databases, derives the
 * server's maximum from its product version string, and calls SetCompatibilityLevel only when the
 * current level is lower. Each helper opens and closes its own connection from the inherited
 * ConnectionString, so the read, derive and set steps run on separate connections. The plugin
 * always returns an empty string.
 */
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using System;
using System.Data.SqlClient;
using System.Text;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class DatabaseCompatibilityUpdatePlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Construct a database update plugin.
        /// </summary>
        public DatabaseCompatibilityUpdatePlugin() : base("Database Compatibility Plugin", PluginType.Default)
        {
        }

        /// <summary>
        /// Returns the current DB compatibility level
        /// </summary>
        /// <returns></returns>
        private int CurrentCompatibilityLevel()
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // Get the current database compatibility level
                        cmd.CommandText = "SELECT compatibility_level FROM sys.databases WHERE name=@name";

                        SqlParameter parameterName = cmd.CreateParameter();
                        parameterName.ParameterName = "name";
                        // conn.Database is the database the connection is using once opened, so
                        // the lookup targets the database the plugin will alter.
                        parameterName.Value = conn.Database;
                        cmd.Parameters.Add(parameterName);

                        // If no row matches, ExecuteScalar returns null and Convert.ToInt32 yields
                        // 0, which is lower than any derived server level.
                        return Convert.ToInt32(cmd.ExecuteScalar());
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Returns the maximum DB compatibility level
        /// </summary>
        /// <returns></returns>
        private int MaxCompatibilityLevel()
        {
            string version = string.Empty;
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // Get the current SQL server version
                        cmd.CommandText = "SELECT CONVERT(nvarchar(128), SERVERPROPERTY('ProductVersion'))";
                        version = cmd.ExecuteScalar().ToString();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }

            // SQL 2005 office = 9, SQL 2008 = 10 etc it is based on the version (major only) * 10
            StringBuilder sb = new StringBuilder();
            // Takes only the digits before the first dot as the major version, e.g. "10.50.1600.1"
            // gives "10" and so 100, and "9.00.5000.00" gives "9" and so 90. With no dot, IndexOf
            // returns -1, the loop does not run and Convert.ToInt32 throws on the empty string.
            for (int i= 0;i<version.IndexOf(".");i++)
            {
                if (Char.IsNumber(version[i])) sb.Append(version[i]);
            }
            return Convert.ToInt32(sb.ToString()) * 10;
        }

        /// <summary>
        /// Changes the compatibility level for the current database.
        /// </summary>
        /// <param name="newLevel"></param>
        private void SetCompatibilityLevel(int newLevel)
        {
            log.InfoFormat("Setting Database to compatibility level {0}", newLevel);

            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    // The name is concatenated into the statement rather than passed as a
                    // parameter, so it is bracket-quoted with any ']' doubled, e.g. a]b becomes
                    // [a]]b].
                    string quotedName = "[" + conn.Database.Replace("]", "]]") + "]";
                    // Levels up to 90 go through sp_dbcmptlevel; higher levels use ALTER DATABASE
                    // ... SET COMPATIBILITY_LEVEL.
                    if (newLevel <= 90) // 2005 or less?
                    {
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "EXEC sp_dbcmptlevel " + quotedName + ", " + newLevel.ToString();
                            cmd.ExecuteNonQuery();
                        }
                    }
                    else // 2008 or new
                    {
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "ALTER DATABASE " + quotedName + " SET COMPATIBILITY_LEVEL = " + newLevel.ToString();
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Execute a plugin on update
        /// </summary>
        /// <returns></returns>
        public override string Execute(object sender)
        {
            int dbLevel = CurrentCompatibilityLevel();
            int serverLevel = MaxCompatibilityLevel();

            log.InfoFormat("Current Compatibility Level is {0}, Maximum for Server is {1}", dbLevel, serverLevel);

            // Equal or higher levels are left as they are; for example a database at 100 on a
            // server giving 110 is raised to 110.
            if (dbLevel < serverLevel)
            {
                SetCompatibilityLevel(serverLevel);
            }

            return string.Empty;
        }

        /// <summary>
        /// One logger is shared by every instance of the plugin.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(DatabaseCompatibilityUpdatePlugin));
    }
}
