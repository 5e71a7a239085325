/*
 * Lowers two penalty fields after an upgrade: for every Penalty whose PenaltyType has
 * Classification 4 and whose F6 and F9 both exceed 100, 100 is subtracted from each, so F6=150 and
 * F9=125 become 50 and 25.
 */
using System;
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class WeeklyOvertimeLoadingReductionPlugin : SkeletonDbPlugin
    {
        public WeeklyOvertimeLoadingReductionPlugin()
            : base("WeeklyOvertimeLoadingReductionPlugin", PluginType.POST_UPGRADE)
        { }

        public override string Execute(object sender)
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // A row with only one of the two fields above 100 is left untouched, and
                        // each run subtracts again from rows still over 100, such as 250 going to
                        // 150.
                        Cm.CommandText = "UPDATE Penalty SET F6=F6-100, F9=F9-100 FROM Penalty\r\n" +
                                            "INNER JOIN PenaltyType ON PenaltyType.Id=Penalty.PenaltyTypeId\r\n" +
                                            "WHERE PenaltyType.Classification=4 AND F6>100 AND F9>100";
                        Cm.ExecuteNonQuery();
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
            return String.Empty;
        }

    }
}
