/*
 * Post-upgrade step that sets DaysToApply to 127 on every Penalty row whose penalty type does not
 * have Classification 8, using a single UPDATE on its own connection.
 */
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class AppliedShiftLoadingDayOfWeekPlugin : SkeletonDbPlugin
    {
        public AppliedShiftLoadingDayOfWeekPlugin()
            : base("AppliedShiftLoadingDayOfWeekPlugin", PluginType.PostPlugin)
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
                        // Rows whose type has Classification 8 keep their current value, and rows
                        // with no matching PenaltyType id are not touched. Running the step again
                        // leaves the same result.
                        command.CommandText = "UPDATE Penalty SET DaysToApply=127 WHERE PenaltyTypeId IN (SELECT Id FROM PenaltyType WHERE Classification<>8)";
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
