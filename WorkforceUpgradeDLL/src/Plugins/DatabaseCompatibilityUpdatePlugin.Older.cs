/*
 * Post-upgrade step that raises the database's compatibility level to a level derived from the
 * server's major version. Execute reads the current level from sys.databases and computes the
 * maximum from ProductVersion, each on its own connection. It calls SetCompatibilityLevel only
 * when the current level is lower, so the level is never lowered.
 */
using System;
using System.Text;
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using System.Reflection;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class DatabaseCompatibilityUpdatePlugin : SkeletonDbPlugin
    {
        #region Class Variables
        /// <summary>
        /// Class-wide logger that records the levels found and any level being set.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);
        #endregion
        #region Class Constructors
        public DatabaseCompatibilityUpdatePlugin()
            : base("Database Compatibility Plugin", PluginType.PostPlugin)
        {
        }
        #endregion

        /// <summary>
        /// Looks the level up by the name of the database that the connection string opens.
        /// </summary>
        private Int32 CurrentCompatibilityLevel()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT compatibility_level FROM sys.databases WHERE name=@name";
                        SqlParameter p = command.CreateParameter();
                        p.ParameterName = "name";
                        p.Value = connection.Database;
                        command.Parameters.Add(p);
                        return Convert.ToInt32(command.ExecuteScalar());
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Keeps the digits before the first dot of ProductVersion as the major version. For
        /// example, 10.50.1600.1 yields 10, so the method returns a maximum level of 100.
        /// </summary>
        private Int32 MaxCompatibilityLevel()
        {
            String productVersion = String.Empty;
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT CONVERT(nvarchar(128), SERVERPROPERTY('ProductVersion'))";

                        productVersion = command.ExecuteScalar().ToString();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            StringBuilder sb = new StringBuilder();
            for (Int32 index = 0; index < productVersion.IndexOf("."); index++)
                if (Char.IsNumber(productVersion[index])) sb.Append(productVersion[index]);
            
            //Calculate by Major Version
            return (Convert.ToInt32(sb.ToString()) * 10);
        }

        private void SetCompatibilityLevel(Int32 newLevel)
        {
            log.InfoFormat("Setting Database to compatibility level {0}",newLevel);
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    // A database name cannot be passed as a parameter, so it is bracket-quoted
                    // instead. Any closing bracket is doubled to keep the name inside the
                    // brackets, so a]b becomes [a]]b].
                    String databaseName = "[" + connection.Database.Replace("]", "]]") + "]";
                    // Levels up to 90 go through the sp_dbcmptlevel procedure; higher levels use
                    // ALTER DATABASE ... SET COMPATIBILITY_LEVEL.
                    if (newLevel <= 90)
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "EXEC sp_dbcmptlevel " + databaseName + ", " + newLevel.ToString();
                            command.ExecuteNonQuery();
                        }
                    }
                    else
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            command.CommandText = "ALTER DATABASE " + databaseName + " SET COMPATIBILITY_LEVEL = " + newLevel.ToString();
                            command.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }


        public override string Execute(object sender)
        {
            Int32 currentLevel = CurrentCompatibilityLevel();
            Int32 maxLevel = MaxCompatibilityLevel();

            log.InfoFormat("Current Compatibility Level is {0}, Maximum for Server is {1}", currentLevel,maxLevel);
            
            // Equal or higher levels are left alone. For example, a current level of 90 on a
            // server reporting 10.50 is raised to 100 through ALTER DATABASE, while a level of 110
            // on that server stays as it is.
            if (currentLevel < maxLevel)
            {
                SetCompatibilityLevel(maxLevel);
            }

            return string.Empty;
        }
    }
}
