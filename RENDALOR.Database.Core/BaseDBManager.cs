using System.Data.SqlClient;

namespace RENDALOR.Database.Core
{
    /// <summary>
    /// Base of the database managers: holds the connection string that a manager works on, or the
    /// program-wide one that the program sets once at start-up.
    /// </summary>
    public class BaseDBManager
    {
        /// <summary>
        /// The connection string of the program's database, used by managers built without one.
        /// </summary>
        public static string GlobalConnectionString { get; set; }

        private readonly string connectionString;

        public BaseDBManager()
            : this(null)
        {
        }

        public BaseDBManager(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// The manager's own connection string, else the global one as it stands now.
        /// </summary>
        protected string ConnectionString
        {
            get { return connectionString ?? GlobalConnectionString; }
        }

        /// <summary>
        /// A new connection, not yet open; the caller opens and disposes it.
        /// </summary>
        public SqlConnection GetConnection()
        {
            return new SqlConnection(ConnectionString);
        }
    }
}
