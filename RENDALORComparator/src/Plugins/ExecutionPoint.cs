namespace RENDALOR.Comparator.Plugins
{
    /// <summary>
    /// Execution point for the specified plugin.
    /// </summary>
    public enum ExecutionPoint
    {
        /// <summary>
        /// Runs before the comparison has completed.
        /// </summary>
        Before = 0,

        /// <summary>
        /// Runs after the comparison has completed.
        /// </summary>
        After,

        /// <summary>
        /// Runs before and after the comparison has completed.
        /// </summary>
        BeforeAndAfter,

        /// <summary>
        /// Runs after the objects marked for death have been processed.
        /// </summary>
        AfterMarkedForDeath
    }
}
