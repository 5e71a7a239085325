/*
 * Lowers the StartDayOfWeek value in Config by one with a single UPDATE. Nothing records that it
 * has run, so each execution subtracts one more; a value of 1 becomes 0. No other Config row is
 * touched, and the method always returns an empty string.
 */
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Plugins;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class StartDayOfWeekPlugin : SkeletonDbPlugin
    {
        public StartDayOfWeekPlugin() : base("StartDayOfWeekPlugin", PluginType.Sql)
        {
        }

        public override string Execute(object sender)
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();

                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"UPDATE Config SET ConfigValue = ConfigValue - 1 WHERE ConfigKey='StartDayOfWeek'";

                        comm.ExecuteNonQuery();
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
