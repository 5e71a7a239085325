using System;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
	/// <summary>
	/// Adds the empty-id TaxScales and WorkingHours rows that an Employee's TaxId and WorkingHoursId
	/// (default dbo.EmptyGuid()) refer to, when they are missing.
	/// </summary>
	public class EmployeeDefaultsCreationPlugin : SkeletonDbPlugin
	{
		public EmployeeDefaultsCreationPlugin() : base("Employee Defaults Creator", PluginType.Default)
		{
		}

		public override string Execute(object sender)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"INSERT INTO TaxScales (TaxId, Description) SELECT @Id, @Description WHERE NOT EXISTS (SELECT 1 FROM TaxScales WHERE TaxId = @Id);
                                    INSERT INTO WorkingHours (WorkingHoursId) SELECT @Id WHERE NOT EXISTS (SELECT 1 FROM WorkingHours WHERE WorkingHoursId = @Id)";
				cmd.Parameters.AddWithValue("@Id", Guid.Empty);
				cmd.Parameters.AddWithValue("@Description", "None");
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			return string.Empty;
		}
	}
}
