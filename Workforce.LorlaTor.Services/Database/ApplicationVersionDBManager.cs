using System;
using System.Data.SqlClient;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Database
{
    /// <summary>
    /// Reads the database version from the AppVersion table.
    /// </summary>
    public class ApplicationVersionDBManager : BaseDBManager
    {
        public ApplicationVersionDBManager(string connectionString)
            : base(connectionString)
        {
        }

        /// <summary>
        /// The latest AppVersion row, or null when the table is empty.
        /// </summary>
        public ApplicationVersion RetrieveCurrentVersion()
        {
            using (SqlConnection connection = GetConnection())
            using (SqlCommand command = new SqlCommand("SELECT TOP 1 DatabaseVersion FROM AppVersion ORDER BY UpdateDate DESC", connection))
            {
                connection.Open();
                object version = command.ExecuteScalar();
                return version == null ? null : new ApplicationVersion { DatabaseVersion = new Version(((string)version).Trim()) };
            }
        }
    }
}
