using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// This is an after-update plugin.
    /// For each penalty type in the system, apply to a day of the week.
    /// </summary>
    public class AppliedShiftLoadingDayOfWeekPlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Construct a database update plugin.
        /// </summary>
        public AppliedShiftLoadingDayOfWeekPlugin() : base("AppliedShiftLoadingDayOfWeekPlugin", PluginType.Default)
        {
        }

        /// <summary>
        /// Applied Loading Plugin
        /// </summary>
        /// <param name="sender">Passed in pluginprocess</param>
        /// <returns></returns>
        public override string Execute(object sender)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // 127 sets the seven low bits (1+2+4+...+64), which marks every day of the
                        // week. Penalties whose type has Classification 8, or a NULL
                        // Classification (NULL <> 8 is not true), keep their current DaysToApply.
                        cmd.CommandText = "UPDATE Penalty SET DaysToApply=127 WHERE PenaltyTypeId IN (SELECT Id FROM PenaltyType WHERE Classification<>8)";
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
