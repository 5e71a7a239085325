/*
 * Shifts the stored StartDayOfWeek setting down by one in the Config table with a single UPDATE on
 * its own connection.
 */
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Plugins.DbHelpers;

namespace WorkforceUpgrade.DLL.Plugins
{
    using System.Data.SqlClient;

    public class StartDayOfWeekPlugin : SkeletonDbPlugin
    {

        public StartDayOfWeekPlugin() : base("StartDayOfWeekPlugin", PluginType.Database) { }

        public override string Execute(object sender)
        {
            using(SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                try
                {
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        // Every execution subtracts one again, so two runs lower the value by two.
                        // Rows with other keys are unaffected, and if no row has this key nothing
                        // changes.
                        cm.CommandText = "UPDATE Config SET ConfigValue = ConfigValue - 1 WHERE ConfigKey='StartDayOfWeek'";
                        cm.ExecuteNonQuery();
                    }
                }
                finally
                {
                    cn.Close();
                }
            }
            return string.Empty;
        }
    }
}
