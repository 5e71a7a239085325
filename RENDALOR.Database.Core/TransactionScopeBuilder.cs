using System.Transactions;

namespace RENDALOR.Database.Core
{
    /// <summary>
    /// Builds the transaction scopes that the managers' callers run their writes in.
    /// </summary>
    public static class TransactionScopeBuilder
    {
        /// <summary>
        /// A scope that joins or starts a read-committed transaction with the default timeout.
        /// </summary>
        public static TransactionScope CreateDefault()
        {
            TransactionOptions options = new TransactionOptions();
            options.IsolationLevel = IsolationLevel.ReadCommitted;
            options.Timeout = TransactionManager.DefaultTimeout;
            return new TransactionScope(TransactionScopeOption.Required, options);
        }
    }
}
