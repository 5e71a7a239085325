namespace Workforce.LorlaTor.Core
{
    /// <summary>
    /// How a group takes part in sync (Area.ProvisionType: 0=None, 1=Server, 2=Group). A group
    /// that a sync server provisions for a site is stored as Client.
    /// </summary>
    public enum ProvisionType
    {
        None = 0,
        Server = 1,
        Client = 2
    }

    /// <summary>
    /// Whether this installation synchronises with a sync server (setting SyncMode).
    /// </summary>
    public enum SyncMode
    {
        NoSync = 0,
        Client = 1
    }

    /// <summary>
    /// The length of a roster cycle (setting RosterCycleId).
    /// </summary>
    public enum RosterCycle
    {
        Weekly = 0,
        Fortnightly = 1,
        Monthly = 2
    }

    /// <summary>
    /// The kind of figure a cost or revenue row holds.
    /// </summary>
    public enum CostType
    {
        ActualRevenue
    }

    /// <summary>
    /// Application-wide choices stored in the settings.
    /// </summary>
    public static class App
    {
        /// <summary>
        /// The SMS gateways (setting SmsProvider, stored as its number).
        /// </summary>
        public enum SmsProviders
        {
            HttpSms = 1
        }
    }
}
