/*
 * Post-upgrade step that creates a calendar named Default and assigns it to every public calendar
 * entry and every employee. This happens only when the Calendar table holds no row whose
 * SuperCalendarId is null. RequiresDefaultCalendar runs that check on its own connection before
 * Execute opens a second connection for the writes.
 */
using System;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class DefaultCalendarCreationPlugin : SkeletonDbPlugin
    {
        public DefaultCalendarCreationPlugin()
            : base("Default Calendar Creator", PluginType.PostPlugin)
        {

        }

        private bool RequiresDefaultCalendar()
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT COUNT(*) FROM Calendar WHERE SuperCalendarId IS NULL";
                        // Gives true only for a count of zero, so any existing calendar with a
                        // null SuperCalendarId, whatever its name, makes the step do nothing.
                        return (Convert.ToInt32(command.ExecuteScalar())==0);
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
            if (RequiresDefaultCalendar())
            {
                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    try
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            // The new id comes from dbo.CombGuid and is held in a batch variable,
                            // so the insert and both updates use the same value. The updates have
                            // no WHERE clause, so every CalendarPublic and Employee row is pointed
                            // at the new calendar.
                            command.CommandText = @"DECLARE @CalendarId UniqueIdentifier
                                                SET @CalendarId = (SELECT dbo.CombGuid(NewID()))
                                                INSERT INTO Calendar (Id, Description) VALUES(@CalendarId, 'Default')
                                                UPDATE CalendarPublic SET CalendarId=@CalendarId
                                                UPDATE Employee SET CalendarId=@CalendarId";


                            command.ExecuteNonQuery();
                        }
                    }
                    finally
                    {
                        connection.Close();
                    }
                }
            }

            return string.Empty;
        }
    }
}
