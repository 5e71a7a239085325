using System.Configuration;

namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Reads the database connection strings from the program's settings file (the
    /// connectionStrings section of its .config).
    /// </summary>
    public static class WorkforceConnectionStringRepository
    {
        /// <summary>
        /// The name of the program's own database connection string.
        /// </summary>
        public const string DefaultName = "Workforce";

        public static string GetConnectionString()
        {
            return GetConnectionString(DefaultName);
        }

        /// <summary>
        /// The connection string of that name, or null when the settings file has none.
        /// </summary>
        public static string GetConnectionString(string name)
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[name];
            return settings == null ? null : settings.ConnectionString;
        }
    }
}
