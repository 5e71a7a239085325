using System;
using RENDALOR.Comparator.Plugins;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Interface for evaluating conditions.
    /// </summary>
    public interface IConditionEvaluator
    {
        /// <summary>
        /// Is this condition valid
        /// </summary>
        /// <param name="condition">The condition to test against.</param>
        /// <returns>true if the condition is valid.</returns>
        bool IsValidFor(Condition condition);

        /// <summary>
        /// Setup the dictionary.
        /// </summary>
        /// <param name="connectionString">Live database connection string.</param>
        /// <param name="provider">Type of Live provider.</param>
        void Setup(string connectionString, Type provider);
    }
}
