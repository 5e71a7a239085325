/*
 * Loads every key/value row of KibanaSyncConfig into the base configuration's property store,
 * replacing what was held before. Load must be called before any value is read, because nothing
 * loads or reloads automatically.
 */
using System.Data.SqlClient;
using RENDALOR.Configuration;

namespace Workforce.LorlaTor.Services.Exports.Kibana
{
    /// <summary>
    /// The Kibana upload settings (KibanaSyncConfig: ConfigKey, ConfigValue), held in memory once
    /// loaded.
    /// </summary>
    public class WorkforceKibanaConfiguration : BaseConfiguration
    {
        private readonly string connectionString;

        public WorkforceKibanaConfiguration(string connectionString)
        {
            this.connectionString = connectionString;
            IsDelimiterParsingDisblaed = true;
        }

        public void Load()
        {
            // Clearing first means keys deleted from the table do not survive a reload.
            Clear();
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand command = new SqlCommand("SELECT ConfigKey, ConfigValue FROM KibanaSyncConfig", connection))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        SetProperty(reader.GetString(0), reader.IsDBNull(1) ? null : reader.GetString(1));
                }
            }
        }
    }
}
