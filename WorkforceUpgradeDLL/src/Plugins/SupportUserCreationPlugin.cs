using System;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
	/// <summary>
	/// Adds the support user (Workforce.LorlaTor.Core.SecurityUser.SupportUser), under whose Id the
	/// programs' own work is audited (WorkforceTcpServer's leave of an employee without a security user), in a group
	/// of its own without rights. It cannot log on: it is inactive, and its password is no MD5 hex.
	/// </summary>
	public class SupportUserCreationPlugin : SkeletonDbPlugin
	{
		public SupportUserCreationPlugin() : base("Support User Creator", PluginType.Default)
		{
		}

		public override string Execute(object sender)
		{
			using (SqlConnection conn = new SqlConnection(ConnectionString))
			using (SqlCommand cmd = conn.CreateCommand())
			{
				cmd.CommandText = @"INSERT INTO SecUserGroup (Id, Description) SELECT @Id, @Name WHERE NOT EXISTS (SELECT 1 FROM SecUserGroup WHERE Id = @Id);
                                    INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password, IsActive) SELECT @Id, @Id, @Name, @Password, 0 WHERE NOT EXISTS (SELECT 1 FROM SecUser WHERE Id = @Id)";
				cmd.Parameters.AddWithValue("@Id", new Guid("00000000-0000-0000-0000-000000000001"));
				cmd.Parameters.AddWithValue("@Name", "Support");
				cmd.Parameters.AddWithValue("@Password", new string('-', 32));
				conn.Open();
				cmd.ExecuteNonQuery();
			}
			return string.Empty;
		}
	}
}
