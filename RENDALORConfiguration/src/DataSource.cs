/*
 * Holds a connection string and an IDbConnection implementation type, and builds a new connection
 * from them on each request; callers open, close and dispose it.
 */
using System;
using System.Data;

namespace RENDALOR.Configuration
{
    #region public class
    /// <summary>
    /// Creates a new instance of <c>DataSource</c>.
    /// </summary>
    public class DataSource
    {

        #region private members;
        private Type m_provider;
        private string m_connectionString;
        #endregion

        #region constructor;

        #region public DataSource(string connectionString, Type provider);
        /// <summary>
        /// Constructor.
        /// </summary>
        public DataSource(string connectionString, Type provider)
        {
            m_connectionString = connectionString;
            m_provider = provider;
        }
        #endregion

        #endregion

        /// <summary>
        /// Creates a database connection.
        /// </summary>
        public IDbConnection GetConnection()
        {
            // The provider type needs a public parameterless constructor and must implement
            // IDbConnection, or creation or the cast throws; each call yields a separate, unopened
            // connection.
            IDbConnection connection = (IDbConnection)Activator.CreateInstance(m_provider);
            connection.ConnectionString = m_connectionString;
            return connection;
        }
    }
    #endregion
}
