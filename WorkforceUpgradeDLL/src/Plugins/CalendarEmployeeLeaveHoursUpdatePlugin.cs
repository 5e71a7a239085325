using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// CalendarEmployeeLeaveHoursUpdatePlugin
    /// </summary>
    public class CalendarEmployeeLeaveHoursUpdatePlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Construct a database update plugin.
        /// </summary>
        public CalendarEmployeeLeaveHoursUpdatePlugin() : base("CalendarEmployeeLeaveHoursUpdatePlugin", PluginType.Default)
        {
        }

        /// <summary>
        /// Execute a plugin on update - Update CalendarEmployee.LeaveHours field
        /// </summary>
        /// <param name="sender">The Passed in pluginprocess</param>
        /// <returns>string</returns>
        public override string Execute(object sender)
        {
            using (SqlConnection conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        //NAAbsenceHours was never populated properly - lets update the DB with the correct value by performing a conversion
                        cmd.CommandText = @"UPDATE CalendarEmployee
                                                    SET LeaveHours =
                                                    COALESCE(
                                                    CASE NAFullDay WHEN 1 THEN
                                                        dbo.EmpStdHoursForDay(EmployeeId, CalendarDate, 1)
                                                    ELSE
                                                        DATEDIFF(minute, dbo.Date_IntToTime(NAStartTime, CalendarDate, null), dbo.Date_IntToTime(NAEndTime, CalendarDate, null)) / 60.0
                                                    END, 0)
                                                    FROM CalendarEmployee
                                                    WHERE NAPaid=1";


                        // Only rows with NAPaid=1 change. Dividing by 60.0 keeps the fraction: if
                        // the converted times are 09:00 and 12:30, DATEDIFF gives 210 minutes and
                        // LeaveHours becomes 3.5, where integer division would give 3. A NULL from
                        // either branch is stored as 0, and an end before the start gives a
                        // negative value.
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
