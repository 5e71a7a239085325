using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Globalization;
using RENDALOR.Configuration;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// The settings of one group, held in memory and kept in the Config table (ConfigId, ConfigKey,
    /// ConfigValue, ConfigName, GroupId). Load reads the defaults of WorkforceDefaultConfiguration
    /// and then the group's rows, each typed like its default; the key GroupId holds the group.
    /// Save writes only the keys set or cleared since, so a configuration that was never loaded
    /// can still set or clear one key.
    /// </summary>
    public class WorkforceDatabaseConfiguration : BaseConfiguration
    {
        public const string SiteParameters = "SITEPARAM";
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        private readonly string connectionString;
        private readonly Guid groupId;
        private readonly string name;
        private readonly HashSet<string> changedKeys = new HashSet<string>();
        private bool loading;

        public WorkforceDatabaseConfiguration(string connectionString, Guid groupId)
            : this(connectionString, groupId, SiteParameters)
        {
        }

        public WorkforceDatabaseConfiguration(string connectionString, Guid groupId, string name)
        {
            this.connectionString = connectionString;
            this.groupId = groupId;
            this.name = name;
            // Values such as e-mail lists keep their commas.
            IsDelimiterParsingDisblaed = true;
        }

        public void Load()
        {
            loading = true;
            try
            {
                Clear();
                IConfiguration defaults = WorkforceDefaultConfiguration.DefaultConfiguration();
                foreach (string key in defaults.GetKeys())
                {
                    AddProperty(key, defaults.GetProperty(key));
                }
                SetProperty(SiteSettingConfigSwitches.GroupId, groupId);

                HashSet<string> read = new HashSet<string>();
                using (SqlConnection connection = new SqlConnection(connectionString))
                using (SqlCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT ConfigKey, ConfigValue FROM Config WHERE ConfigName=@ConfigName AND GroupId=@GroupId";
                    command.Parameters.AddWithValue("@ConfigName", name);
                    command.Parameters.AddWithValue("@GroupId", groupId);
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string key = reader.GetString(0);
                            object value = reader.IsDBNull(1) ? null : ToValue(reader.GetString(1), defaults.GetProperty(key));
                            // The first row of a key replaces its default; further rows make a list.
                            if (read.Add(key))
                            {
                                ClearProperty(key);
                            }
                            AddProperty(key, value);
                        }
                    }
                }
            }
            finally
            {
                loading = false;
            }
            changedKeys.Clear();
        }

        public void Save()
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                foreach (string key in changedKeys)
                {
                    Execute(connection, "DELETE FROM Config WHERE ConfigName=@ConfigName AND GroupId=@GroupId AND ConfigKey=@ConfigKey", key);
                    object value = GetProperty(key);
                    if (value == null) continue;
                    foreach (object item in value is IList ? (IList)value : new object[] { value })
                    {
                        Execute(connection, "INSERT INTO Config (ConfigId, ConfigKey, ConfigValue, ConfigName, GroupId) VALUES (@ConfigId, @ConfigKey, @ConfigValue, @ConfigName, @GroupId)", key,
                            new SqlParameter("@ConfigId", Guid.NewGuid()), new SqlParameter("@ConfigValue", ToText(item)));
                    }
                }
            }
            changedKeys.Clear();
        }

        protected override void AddPropertyDirect(string key, object value)
        {
            base.AddPropertyDirect(key, value);
            if (!loading) changedKeys.Add(key);
        }

        protected override void ClearPropertyDirect(string key)
        {
            base.ClearPropertyDirect(key);
            if (!loading) changedKeys.Add(key);
        }

        private void Execute(SqlConnection connection, string sql, string key, params SqlParameter[] parameters)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.Parameters.AddWithValue("@ConfigName", name);
                command.Parameters.AddWithValue("@GroupId", groupId);
                command.Parameters.AddWithValue("@ConfigKey", key);
                command.Parameters.AddRange(parameters);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The stored text of a value: enums by number, dates as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        private static string ToText(object value)
        {
            if (value is Enum) return Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture);
            if (value is DateTime) return ((DateTime)value).ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The stored text as the type of the key's default; text when the key has none.
        /// </summary>
        private static object ToValue(string text, object defaultValue)
        {
            if (defaultValue is IList) defaultValue = ((IList)defaultValue)[0];
            if (defaultValue == null || defaultValue is string) return text;
            if (defaultValue is Enum) return Enum.Parse(defaultValue.GetType(), text, true);
            if (defaultValue is bool) return text == "1" || string.Equals(text, "True", StringComparison.OrdinalIgnoreCase);
            return Convert.ChangeType(text, defaultValue.GetType(), CultureInfo.InvariantCulture);
        }
    }
}
