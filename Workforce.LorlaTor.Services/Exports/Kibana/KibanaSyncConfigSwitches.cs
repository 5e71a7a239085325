namespace Workforce.LorlaTor.Services.Exports.Kibana
{
    /// <summary>
    /// The keys of the Kibana upload settings (table KibanaSyncConfig).
    /// </summary>
    public static class KibanaSyncConfigSwitches
    {
        /// <summary>The address the hourly wage records are posted to.</summary>
        public const string KibanaSyncUrl = "KibanaSyncUrl";
        public const string KibanaSyncUploadMaxRetries = "KibanaSyncUploadMaxRetries";
    }

    public static class KibanaSyncConstants
    {
        public const int DEFAULT_RETRIES = 3;
    }
}
