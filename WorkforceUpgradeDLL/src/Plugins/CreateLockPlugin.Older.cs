/*
 * Post-upgrade step that writes a DatabaseLock entry with the value 1 under the UPGRADE name into
 * the Config table, using a parameterised INSERT on its own connection.
 */
using System;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Core;
using System.Data.SqlClient;
using log4net;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class CreateLockPlugin : SkeletonDbPlugin
    {
        public CreateLockPlugin()
            : base("CreateLockPlugin", PluginType.PostPlugin)
        {
        }

        public override string Execute(object sender)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        
                        // ConfigId is a new Guid on each call, so each run adds its own row.
                        command.CommandText = @"INSERT INTO Config (ConfigId,ConfigKey,ConfigValue,ConfigName) 
                                            VALUES (@ConfigId,@ConfigKey,@ConfigValue,@ConfigName)";
                        
                        command.Parameters.Add(new SqlParameter("@ConfigId",Guid.NewGuid()));
                        // The key, value and name are fixed, and the value is stored as the text
                        // 1.
                        command.Parameters.Add(new SqlParameter("@ConfigKey", "DatabaseLock"));
                        command.Parameters.Add(new SqlParameter("@ConfigValue", "1"));
                        command.Parameters.Add(new SqlParameter("@ConfigName", "UPGRADE"));
                        

                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
            return string.Empty;
        }
    }
}
