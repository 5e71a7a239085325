/*
 * Copies revenue streams from the Sysnet database into the program's own database in two phases.
 * First all Id and SiteId pairs are read into memory and that connection is closed. Then each pair
 * is upserted over one connection. Rows already in RevenueStream that Sysnet lacks are left as
 * they are.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Unity;

namespace Workforce.LorlaTor.Services.Sysnet
{
    /// <summary>
    /// Imports the Sysnet structure into the program's database: each revenue stream of the Sysnet
    /// database (table RevenueStreams: Id, SiteId) becomes or updates the RevenueStream of the same Id.
    /// The Sysnet database is the one named by the "SysnetConnectionString" registration.
    /// </summary>
    public class SysnetDataImporter : BaseDBManager
    {
        private readonly string sysnetConnectionString;

        public SysnetDataImporter([Dependency("SysnetConnectionString")] string sysnetConnectionString)
        {
            this.sysnetConnectionString = sysnetConnectionString;
        }

        public void Import()
        {
            var streams = new List<KeyValuePair<Guid, Guid>>();
            using (SqlConnection sysnet = new SqlConnection(sysnetConnectionString))
            using (SqlCommand command = new SqlCommand("SELECT Id, SiteId FROM RevenueStreams", sysnet))
            {
                sysnet.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetGuid throws on a NULL column, which ends the import before anything
                        // is written.
                        streams.Add(new KeyValuePair<Guid, Guid>(reader.GetGuid(0), reader.GetGuid(1)));
                    }
                }
            }

            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = connection.CreateCommand())
            {
                // The parameters are created once, and only their values change for each stream.
                SqlParameter id = command.Parameters.Add("@Id", System.Data.SqlDbType.UniqueIdentifier);
                SqlParameter site = command.Parameters.Add("@SiteId", System.Data.SqlDbType.UniqueIdentifier);
                connection.Open();
                foreach (KeyValuePair<Guid, Guid> stream in streams)
                {
                    id.Value = stream.Key;
                    site.Value = stream.Value;
                    // CommandText is set back to UPDATE on every pass because the previous stream
                    // may have left it as the INSERT.
                    command.CommandText = "UPDATE RevenueStream SET SiteId=@SiteId WHERE Id=@Id";
                    // No row updated means the Id is new, so it is inserted. A duplicate Id in the
                    // source just updates the row inserted earlier in the same run.
                    if (command.ExecuteNonQuery() == 0)
                    {
                        command.CommandText = "INSERT INTO RevenueStream (Id, SiteId) VALUES (@Id, @SiteId)";
                        command.ExecuteNonQuery();
                    }
                }
            }
        }
    }
}
