namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// Keys of the WFMC cloud event feed settings (table WFMCConfig) that the TCP server reads.
    /// </summary>
    public static class WFMCConfigSwitches
    {
        public const string WFMCEventsEnvironment = "WFMCEventsEnvironment";
        public const string WFMCEventsAuth0ClientId = "WFMCEventsAuth0ClientId";
        public const string WFMCEventsAuth0ClientSecret = "WFMCEventsAuth0ClientSecret";
        public const string WFMCEventsSubsriptionId = "WFMCEventsSubsriptionId";
        public const string WFMCEventsSocketTimeout = "WFMCEventsSocketTimeout";
        public const string WFMCEventsSocketRetries = "WFMCEventsSocketRetries";
    }
}
