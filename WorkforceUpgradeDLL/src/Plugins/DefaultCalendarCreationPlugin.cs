using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
	public class DefaultCalendarCreationPlugin : SkeletonDbPlugin
	{
		/// <summary>
		/// Construct a database update plugin.
		/// </summary>
		public DefaultCalendarCreationPlugin() : base("Default Calendar Creator", PluginType.Default)
		{
		}

		/// <summary>
		/// Returns true when no calendar without a super calendar exists
		/// </summary>
		/// <returns></returns>
		private bool RequiresDefaultCalendar()
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			{
				conn.Open();
				try
				{
					using (SqlCommand cmd = conn.CreateCommand())
					{
						// Get the number of calendar where they dont have a supercalendar
						cmd.CommandText = "SELECT COUNT(*) FROM Calendar WHERE SuperCalendarId IS NULL";
						// True only when no calendar lacks a SuperCalendarId, which includes an
						// empty Calendar table.
						return System.Convert.ToInt32(cmd.ExecuteScalar()) == 0;
					}
				}
				finally
				{
					conn.Close();
				}
			}
		}

		/// <summary>
		/// Execute this plugin.
		/// </summary>
		/// <param name="sender"></param>
		/// <returns></returns>
		public override string Execute(object sender)
		{
			if (RequiresDefaultCalendar())
			{
				using (SqlConnection conn = new SqlConnection(ConnectionString))
				{
					conn.Open();
					try
					{
						using (SqlCommand cmd = conn.CreateCommand())
						{
							//Create the default calendar
							cmd.CommandText = @"DECLARE @CalendarId UniqueIdentifier
                                                SET @CalendarId = (SELECT dbo.CombGuid(NewID()))
                                                INSERT INTO Calendar (Id, Description) VALUES(@CalendarId, 'Default')
                                                UPDATE CalendarPublic SET CalendarId=@CalendarId
                                                UPDATE Employee SET CalendarId=@CalendarId";

							// The three statements share @CalendarId, so they must stay in one
							// batch. The UPDATEs have no WHERE clause: every CalendarPublic and
							// Employee row is pointed at the new calendar.
							cmd.ExecuteNonQuery();
						}
					}
					finally
					{
						conn.Close();
					}
				}
			}
			return string.Empty;
		}
	}
}
