namespace RENDALOR.Configuration
{
    public static class ConfigurationExtensions
    {
        /// <summary>
        /// A stored secret (a password, a client secret) as the store holds it.
        /// </summary>
        public static string GetStringSecure(this IConfiguration configuration, string key)
        {
            return configuration.GetString(key);
        }
    }
}
