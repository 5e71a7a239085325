using System;
using System.Data.SqlClient;
using RENDALOR.Database.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Records, per group, the sync template version and the time of the last sync (table
    /// SyncInfo: GroupId, SyncVersion, LastSyncTime).
    /// </summary>
    public class SyncInfoDbManager : BaseDBManager
    {
        public SyncInfoDbManager(string connectionString)
            : base(connectionString)
        {
        }

        public void SetSyncVersion(Guid groupId, int version)
        {
            Set(groupId, "SyncVersion", version);
        }

        public void SetLastSyncTime(Guid groupId, DateTime time)
        {
            Set(groupId, "LastSyncTime", time);
        }

        /// <summary>
        /// Updates the group's row, or adds it when the group has none yet.
        /// </summary>
        private void Set(Guid groupId, string column, object value)
        {
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = new SqlCommand("UPDATE SyncInfo SET " + column + "=@Value WHERE GroupId=@GroupId", connection))
            {
                command.Parameters.AddWithValue("@GroupId", groupId);
                command.Parameters.AddWithValue("@Value", value);
                connection.Open();
                if (command.ExecuteNonQuery() == 0)
                {
                    command.CommandText = "INSERT INTO SyncInfo (GroupId, " + column + ") VALUES (@GroupId, @Value)";
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
