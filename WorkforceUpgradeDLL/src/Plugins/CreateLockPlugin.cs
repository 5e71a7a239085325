using System;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Plugins;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// Locks the database preventing WFXS from logging in while and upgrade process is running
    /// </summary>
    public class CreateLockPlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Construct a database update plugin.
        /// </summary>
        public CreateLockPlugin() : base("CreateLockPlugin", PluginType.Default)
        {
        }

        /// <summary>
        /// Create a lock record in the config table
        /// </summary>
        /// <param name="sender">Unused</param>
        /// <returns>Empty string</returns>
        public override string Execute(object sender)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // Each run inserts a new row with a fresh ConfigId; nothing here checks
                        // for an existing DatabaseLock row. This plugin only sets the lock and
                        // never clears it.
                        cmd.CommandText = "INSERT INTO Config (ConfigId,ConfigKey,ConfigValue,ConfigName) \r\n" +
                                            "VALUES (@ConfigId,@ConfigKey,@ConfigValue,@ConfigName)";

                        cmd.Parameters.Add(new SqlParameter("@ConfigId", Guid.NewGuid()));
                        cmd.Parameters.Add(new SqlParameter("@ConfigKey", "DatabaseLock"));
                        // ConfigValue is stored as the string "1", not as a number.
                        cmd.Parameters.Add(new SqlParameter("@ConfigValue", "1"));
                        cmd.Parameters.Add(new SqlParameter("@ConfigName", "UPGRADE"));

                        cmd.ExecuteNonQuery();

                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            return string.Empty;
        }
    }
}
