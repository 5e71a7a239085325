namespace RENDALOR.Comparator.Plugins
{
    /// <summary>
    /// Enumerated type for the different plugin versions.
    /// </summary>
    public enum PluginType
    {
        /// <summary>
        /// Table plugin
        /// </summary>
        Table = 0,
        /// <summary>
        /// Plugin that applies to a single column.
        /// </summary>
        Column,
        /// <summary>
        /// Plugin that applies to the whole database.
        /// </summary>
        Database
    }
}
