using System;
using System.IO;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// This class is used to describe a comparison installation 
    /// package.  That is, it tells the core installer what to install
    /// </summary>
    public class InstallationPackage
    {
        private Database m_schema;

        /// <summary>
        /// Creates a new <see cref="InstallationPackage"/>
        /// </summary>
        /// <param name="database">The database that is to be installed</param>
        /// <param name="connectionString">The connection to the server for the installation</param>
        /// <exception cref="ArgumentNullException">A null database or connection string are invalid
        /// parameters</exception>
        public InstallationPackage(Database database, string connectionString)
        {
            // The second check reports "connection" as the parameter name. An empty string is
            // rejected as well as null.
            if (database == null)
                throw new ArgumentNullException("database");
            if (string.IsNullOrEmpty(connectionString))
                throw new ArgumentNullException("connection");
            m_schema = database;
            ConnectionString = connectionString;
            // An empty DatabaseName means no name has been set; callers set it after construction.
            DatabaseName = string.Empty;
            Connection = new ConnectionInfo();
            Connection.Parse(connectionString);
        }

        /// <summary>
        /// The connection string's keywords (server, login) that the installer writes into the UDL files.
        /// </summary>
        public ConnectionInfo Connection { get; private set; }

        /// <summary>
        /// True when the connection string asks for Windows authentication.
        /// </summary>
        public bool IsIntegratedSecurity
        {
            get
            {
                ConnectionInfo.IntegratedSecurityArgument i = Connection.IntegratedSecurity != ConnectionInfo.IntegratedSecurityArgument.None ? Connection.IntegratedSecurity : Connection.Trusted_Connection;
                return i == ConnectionInfo.IntegratedSecurityArgument.True || i == ConnectionInfo.IntegratedSecurityArgument.Yes || i == ConnectionInfo.IntegratedSecurityArgument.SSPI;
            }
        }

        private string m_udl;
        /// <summary>
        /// The UDL file the installer writes for the target database (master.udl goes beside it);
        /// unless set, DatabaseName.udl in the temporary folder.
        /// </summary>
        public string UDL
        {
            get { return m_udl ?? Path.Combine(Path.GetTempPath(), DatabaseName + ".udl"); }
            set { m_udl = value; }
        }

        /// <summary>
        /// ODBC data source name to register for the database; none when empty.
        /// </summary>
        public string ODBC { get; set; }

        private string m_connectionString;
        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <value>The connection string.</value>
        public string ConnectionString
        {
            get { return m_connectionString; }
            set { m_connectionString = value; }
        }

        /// <summary>
        /// Gets the database schema.
        /// </summary>
        /// <value>The schema.</value>
        public Database Schema
        {
            get { return m_schema; }
        }

        private bool m_allowOverwrite;
        /// <summary>
        /// Gets or sets a value indicating whether [allow overwrite].
        /// </summary>
        /// <value><c>true</c> if [allow overwrite]; otherwise, <c>false</c>.</value>
        public bool AllowOverwrite
        {
            get { return m_allowOverwrite; }
            set { m_allowOverwrite = value; }
        }

        private string m_databaseName;
        /// <summary>
        /// Gets or sets the name of the database to be installed.
        /// </summary>
        /// <value>The name of the database.</value>
        public string DatabaseName
        {
            get { return m_databaseName; }
            set { m_databaseName = value; }
        }

        private bool m_forceReinstall;
        /// <summary>
        /// If the schema differs, this means that the database gets every script
        /// installed again, user tables intact, but data is 'reset'
        /// </summary>
        /// <value><c>true</c> if [force reinstall]; otherwise, <c>false</c>.</value>
        public bool ForceReinstall
        {
            get { return m_forceReinstall; }
            set { m_forceReinstall = value; }
        }
    }
}
