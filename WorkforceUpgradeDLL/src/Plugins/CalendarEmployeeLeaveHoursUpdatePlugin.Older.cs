/*
 * Post-upgrade step that recalculates LeaveHours for every paid absence row in CalendarEmployee
 * with one UPDATE on its own connection.
 */
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class CalendarEmployeeLeaveHoursUpdatePlugin : SkeletonDbPlugin
    {
        public CalendarEmployeeLeaveHoursUpdatePlugin()
            : base("CalendarEmployeeLeaveHoursUpdatePlugin", PluginType.PostPlugin)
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
                        // Full-day rows take the employee's standard hours for that date from
                        // dbo.EmpStdHoursForDay. Other rows take the minutes between the converted
                        // start and end times divided by 60.0, so 90 minutes gives 1.5. A NULL
                        // NAFullDay falls through to the timed branch, and COALESCE turns any NULL
                        // result into 0. Rows with NAPaid other than 1 keep their value.
                        command.CommandText = @"UPDATE CalendarEmployee
                                                    SET LeaveHours =
                                                    COALESCE(
                                                    CASE NAFullDay WHEN 1 THEN
                                                        dbo.EmpStdHoursForDay(EmployeeId, CalendarDate, 1)
                                                    ELSE
                                                        DATEDIFF(minute, dbo.Date_IntToTime(NAStartTime, CalendarDate, null), dbo.Date_IntToTime(NAEndTime, CalendarDate, null)) / 60.0
                                                    END, 0)
                                                    FROM CalendarEmployee
                                                    WHERE NAPaid=1";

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
