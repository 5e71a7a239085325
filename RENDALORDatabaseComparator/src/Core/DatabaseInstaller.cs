/*
 * Installs or upgrades a SQL Server database from an InstallationPackage, on a BackgroundWorker
 * thread that gets progress reports. InstallPackage writes UDL files for the target and master
 * databases, opens the master connection and creates the database when forced or missing. It then
 * opens the target connection and runs the steps in a fixed order: import plugins, database
 * plugins before, per-table comparison with table plugins around each table, database plugins
 * after, the deferred marked-for-death SQL, and finally the plugins that follow it. Every
 * statement goes through ExecuteSql, which only logs in TestMode. The two connections, the plugin
 * list and the deferred SQL list are shared by these steps.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Xml;
using log4net;

namespace RENDALOR.Database.Comparator.Core
{
    public class DatabaseInstaller
    {
        #region Variables

        /// <summary>
        /// Backing delegate of AfterExecutePlugin; it is raised after each plugin's Execute returns
        /// and before that plugin's SQL is run.
        /// </summary>
        ExecutePlugin m_AfterExecutePlugin;
        /// <summary>
        /// Target database connection. It gets its connection string and is opened in
        /// InstallPackage only after any database creation, and it is used by ExecuteSql, plugin
        /// setup, condition evaluators and the comparison.
        /// </summary>
        private SqlConnection m_connection;
        /// <summary>
        /// Connection to master, used for the existence check and for DROP/CREATE DATABASE; it
        /// stays open for the whole install.
        /// </summary>
        private SqlConnection m_masterConnection;
        private PluginXMLImporter m_pluginImporter;
        /// <summary>
        /// Stays null unless ImportPlugins loads a plugin file; the plugin passes return early on
        /// null.
        /// </summary>
        private PluginList m_plugins;
        private BackgroundWorker m_worker;
        /// <summary>
        /// The worker's DoWorkEventArgs; InstallPackage sets Cancel on it when cancellation is
        /// seen.
        /// </summary>
        private DoWorkEventArgs m_args;

        #endregion

        #region Declarations

        private SQLTarget m_sqlTarget;
        private bool m_testMode;
        private bool m_ignorePlugins;
        private bool m_synchronisationMode;

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// The worker is required because progress is reported through it. The connections get no
        /// connection string here; InstallPackage sets them.
        /// </summary>
        public DatabaseInstaller(BackgroundWorker worker, ref DoWorkEventArgs e)
        {
            if (worker == null)
            {
                throw new ArgumentNullException("worker");
            }

            this.Target = SQLTarget.MSSQL2000;
            this.m_markedForDeathSql.Clear();
            this.m_masterConnection = new SqlConnection();
            this.m_connection = new SqlConnection();
            this.m_worker = worker;
            this.m_args = e;
            this.m_pluginImporter = new PluginXMLImporter();
            this.ConnectionString = string.Empty;
        }

        #endregion

        #region Events

        /// <summary>
        /// Add and remove are serialised on the instance lock.
        /// </summary>
        public event ExecutePlugin AfterExecutePlugin
        {
            add
            {
                lock (this)
                {
                    this.m_AfterExecutePlugin += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.m_AfterExecutePlugin -= value;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Empty until InstallPackage opens the target connection. After that it is readable
        /// through the installer instance that plugins receive in Execute.
        /// </summary>
        public string ConnectionString
        {
            get { return m_ConnectionString; }
            private set { m_ConnectionString = value; }
        }

        public bool TestMode
        {
            get { return m_testMode; }
            set { m_testMode = value; }
        }
        /// <summary>
        /// Only MSSQL2000, MSSQL2005 and MSSQL2008 give WriteUDL the SQLOLEDB provider; any other
        /// value leaves the provider empty.
        /// </summary>
        public SQLTarget Target
        {
            get { return m_sqlTarget; }
            set { m_sqlTarget = value; }
        }

        /// <summary>
        /// When true, ImportPlugins loads nothing, so every plugin pass is skipped.
        /// </summary>
        public bool IgnorePlugins
        {
            get { return m_ignorePlugins; }
            set { m_ignorePlugins = value; }
        }
        /// <summary>
        /// Copied onto each plugin in ImportPlugins; this class does not read it otherwise.
        /// </summary>
        public bool SynchronisationMode
        {
            get { return m_synchronisationMode; }
            set { m_synchronisationMode = value; }
        }
        #endregion

        // Fields
        private static readonly ILog log = LogManager.GetLogger(typeof(DatabaseInstaller));
        private string m_ConnectionString;
        /// <summary>
        /// Deferred statements collected from the comparison producer after all tables are done.
        /// They are run between the two finalisation plugin passes.
        /// </summary>
        private List<string> m_markedForDeathSql = new List<string>();

        #region Functions

        /// <summary>
        /// Throws on a null package, and throws NullReferenceException when DatabaseName or UDL is
        /// empty. Any failure after that propagates to the worker. Progress goes 0–10 during setup,
        /// 10–90 across tables and 100 at the end.
        /// </summary>
        public void InstallPackage(InstallationPackage package)
        {
            if (package == null)
            {
                throw new ArgumentNullException("package");
            }

            log.Info("Checking for UDL file");
            this.m_worker.ReportProgress(0);

            // Check database name and UDL values
            if (string.IsNullOrEmpty(package.DatabaseName))
            {
                throw new NullReferenceException("No database name specified");
            }
            if (string.IsNullOrEmpty(package.UDL))
            {
                throw new NullReferenceException("No UDL filename specified");
            }

            log.DebugFormat("Writing UDL file {0}", package.UDL);
            this.WriteUDL(package);
            this.m_worker.ReportProgress(1);

            // write master connection UDL
            string udl = package.UDL;
            // The package's UDL path and connection database are swapped so WriteUDL writes
            // master.udl next to the main UDL, then restored for later steps. For example,
            // "data\app.udl" gives "data\master.udl".
            string db = package.Connection.Database;
            string masterUDL = Path.GetDirectoryName(package.UDL) + "\\master.udl";
            package.Connection.Database = "Master";
            log.DebugFormat("Writing master UDL file {0}", masterUDL);
            package.UDL = masterUDL;
            this.WriteUDL(package, true);
            package.UDL = udl;
            package.Connection.Database = db;

            log.Info("Opening connection to master database");
            // The master connection is opened before the outer try, so a failure here skips the
            // finally that closes it and reports 100.
            ConnectionInfo connInfo = UDLReader.LoadUDL(masterUDL);
            this.m_masterConnection.ConnectionString = connInfo.ToString();
            this.m_masterConnection.Open();
            // Makes master current, whatever catalog the UDL resolved to.
            this.m_masterConnection.ChangeDatabase("master");

            // Add Version to GlobalInstallProperties
            GlobalInstallProperties.Instance().SetProperty("Version", new InstallProperty(package.Schema.SchemaVersion().ToString()));

            try
            {
                this.m_worker.ReportProgress(2);
                // setup ODBC connection if needed
                if (!string.IsNullOrEmpty(package.ODBC))
                {
                    this.WriteODBC(package);
                }

                this.m_worker.ReportProgress(3);
                // Recreation happens when it is forced or when the database is missing;
                // CreatePhysicalDb drops an existing database first.
                bool recreate = false;
                if (package.ForceReinstall)
                {
                    log.Info("Database reinstall forced");
                    recreate = true;
                }
                this.m_worker.ReportProgress(4);
                if (!RENDALORDatabase.DatabaseExists(package.DatabaseName, this.m_masterConnection))
                {
                    log.InfoFormat("Database {0} not found, installing database", package.DatabaseName);
                    recreate = true;
                }

                // Completely recreate the Database if this is required
                if (recreate)
                {
                    this.CreatePhysicalDb(package.DatabaseName);
                }

                // Now compare the Database
                this.m_worker.ReportProgress(8);
                log.InfoFormat("Opening connection to {0}", package.UDL);
                log.DebugFormat("Database name: {0}", package.DatabaseName);
                // The target connection is opened only after any creation, so the named database
                // exists by then.
                connInfo = UDLReader.LoadUDL(package.UDL);
                this.m_connection.ConnectionString = connInfo.ToString();
                this.ConnectionString = m_connection.ConnectionString;
                this.m_connection.Open();

                try
                {
                    this.m_worker.ReportProgress(10);

                    // Cancellation is checked only here; past this point the run continues to the
                    // end or to an error. Returning still runs both finally blocks.
                    if (this.m_worker.CancellationPending)
                    {
                        this.m_args.Cancel = true;
                        return;
                    }

                    // The order matters. Plugins must be imported, with the open connection,
                    // before any plugin pass. The deferred SQL runs only after the After plugins,
                    // and the AfterMarkedForDeath plugins run last.
                    this.ImportPlugins();
                    this.ExecuteInitialisationPlugins(package);
                    this.CompareLiveDbToSchema(package);

                    this.ExecuteFinalisationPlugins(package, false);
                    this.ExecuteMarkedForDeath();
                    this.ExecuteFinalisationPlugins(package, true);
                }
                finally
                {
                    // Closes the target connection on success, on cancellation and on error; the
                    // outer finally then closes master and reports 100.
                    this.m_connection.Close();
                }
            }
            finally
            {
                this.m_masterConnection.Close();
                this.m_worker.ReportProgress(100);
            }
        }
        /// <summary>
        /// Null or empty SQL is ignored. In TestMode the statement is logged at Info and nothing
        /// runs. Otherwise a failure logs the command details and rethrows, which stops the
        /// install.
        /// </summary>
        private void ExecuteSql(string sql)
        {
            if (!string.IsNullOrEmpty(sql))
            {
                if (this.TestMode)
                {
                    log.Info(sql);
                    return;
                }

                log.Debug(sql);

                using (SqlCommand c = this.m_connection.CreateCommand())
                {
                    // A timeout of zero makes the command wait with no time limit, so long DDL is
                    // not cut off.
                    c.CommandTimeout = 0;
                    c.CommandText = sql;
                    try
                    {
                        c.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        log.Debug(RENDALORDatabase.GetSqlCommandErrorString(c));
                        log.Error("Error executing SQL", ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs the statements in list order through ExecuteSql, so TestMode only logs them.
        /// </summary>
        private void ExecuteMarkedForDeath()
        {
            foreach (string sql in this.m_markedForDeathSql)
            {
                this.ExecuteSql(sql);
            }
        }

        /// <summary>
        /// The flag selects the ExecutionPoint: After when false, AfterMarkedForDeath when true.
        /// </summary>
        private void ExecuteFinalisationPlugins(InstallationPackage package, bool isAfterMarkedForDeath)
        {
            if (this.m_plugins == null)
            {
                return;
            }

            IEnumerable<SkeletonDbPlugin> plugins = null;

            if (isAfterMarkedForDeath)
            {
                plugins = this.m_plugins.Plugins(PluginType.Database, ExecutionPoint.AfterMarkedForDeath);
            }
            else
            {
                plugins = this.m_plugins.Plugins(PluginType.Database, ExecutionPoint.After);
            }

            if (plugins != null)
            {
                foreach (SkeletonDbPlugin plugin in plugins)
                {
                    // Evaluate all the conditions for this plugin
                    if (this.EvaluateConditions(plugin))
                    {
                        log.InfoFormat("Executing Plugin {0}", plugin.Name);

                        try
                        {
                            string sql = plugin.Execute(this);

                            if (this.m_AfterExecutePlugin != null)
                            {
                                this.m_AfterExecutePlugin(this, plugin);
                            }

                            // Each CRLF-separated line runs as its own command, and empty lines
                            // are dropped; for example "A\r\n\r\nB" runs A and then B. A statement
                            // spread over several lines is therefore split apart.
                            string[] splitsql = sql.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item in splitsql)
                            {
                                this.ExecuteSql(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Rethrowing stops the remaining plugins and the whole install.
                            log.Error(string.Format("Error executing plugin {0}", plugin.Name), ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Publishes the table being processed as the "CurrentTable" global install property; it is
        /// set before that table's Before plugins run.
        /// </summary>
        private void SetCurrentTable(string tableName)
        {
            GlobalInstallProperties.Instance().SetProperty("CurrentTable", new InstallProperty(tableName));
        }

        /// <summary>
        /// The producer and the importer are both built from the open target connection's string.
        /// Tables come from OrderedTableList, so parents are altered before the tables that
        /// reference them.
        /// </summary>
        private void CompareLiveDbToSchema(InstallationPackage package)
        {
            Engines.MSSQL.MSSQLComparisonProducer producer = new Engines.MSSQL.MSSQLComparisonProducer(this.m_connection.ConnectionString);
            Engines.MSSQL.MSSQLTableImporter importer = new Engines.MSSQL.MSSQLTableImporter(this.m_connection.ConnectionString);
            int total = package.Schema.Tables.Count;
            int current = 0;

            // Tables and the importer take the schema's collation as the database collation; a
            // schema that names none gets the target database's own, which its columns then have.
            if (string.IsNullOrEmpty(package.Schema.Collation))
            {
                using (SqlCommand c = this.m_connection.CreateCommand())
                {
                    // Reads the collation of the current database through DATABASEPROPERTYEX.
                    c.CommandText = "SELECT CONVERT(sysname, DATABASEPROPERTYEX(DB_NAME(), 'Collation'))";
                    package.Schema.Collation = Convert.ToString(c.ExecuteScalar());
                }
            }

            try
            {
                ReadOnlyCollection<DbTable> orderedTables = package.Schema.OrderedTableList;
                foreach (DbTable schemaTable in orderedTables)
                {
                    log.InfoFormat("Checking {0} for changes", schemaTable.TableName);
                    this.SetCurrentTable(schemaTable.TableName);
                    // Every schema table is given the schema's collation before comparison,
                    // overwriting any value it held.
                    schemaTable.Collation = package.Schema.Collation;
                    this.ExecuteInitTablePlugins(schemaTable.TableName);

                    // Get the table information for the current installed schema version from the DB
                    DbTable installTable = importer.Import(schemaTable.TableName, package.DatabaseName, package.Schema.Collation);

                    // Do the actual comparison
                    IEnumerable<string> alterationSql = producer.DoComparison(schemaTable, installTable, package.DatabaseName);
                    foreach (string ddl in alterationSql)
                    {
                        // Each DDL statement runs immediately, before the table's After plugins.
                        this.ExecuteSql(ddl);
                    }

                    this.ExecuteFinTablePlugins(schemaTable.TableName);
                    current++;
                    // total is the Tables count. Example with 3 tables: after the first,
                    // round(1/3*80) = 27, plus 10 gives 37; after the last, 80 + 10 = 90. With no
                    // tables the loop never runs, so there is no division.
                    this.m_worker.ReportProgress(((int)Math.Round((decimal)current / total * 80)) + 10);
                }

                log.InfoFormat("Completed {0} tables", current);

                // Clear the existing Alteration SQL and process Objects that have been marked for Death
                producer.ClearAlterationSql();
                producer.ProcessMarkedForDeath();
                // These statements are not run here; InstallPackage runs them after the
                // After-point database plugins.
                this.m_markedForDeathSql.AddRange(producer.AlterationSql);
            }
            catch (Exception ex)
            {
                log.Error("Error comparing databases", ex);
                throw;
            }
        }

        /// <summary>
        /// Every condition must pass. The check stops at the first failure and returns true when
        /// there are none. Each condition's Evaluator is a type name resolved with Type.GetType and
        /// instantiated fresh; if the name does not resolve, CreateInstance throws on the null
        /// type.
        /// </summary>
        private bool EvaluateConditions(SkeletonDbPlugin plugin)
        {
            IConditionEvaluator eval;
            foreach (Condition condition in plugin.Conditions)
            {
                eval = (IConditionEvaluator)Activator.CreateInstance(Type.GetType(condition.Evaluator));
                eval.Setup(this.m_connection.ConnectionString, this.m_connection.GetType());

                if (!eval.IsValidFor(condition))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs Table plugins at ExecutionPoint.After for one table, after its DDL. Only plugins
        /// whose Mappings has a non-null entry for the table name run.
        /// </summary>
        private void ExecuteFinTablePlugins(string tableName)
        {
            if (this.m_plugins == null)
            {
                return;
            }

            IEnumerable<SkeletonDbPlugin> plugins = this.m_plugins.Plugins(PluginType.Table, ExecutionPoint.After);

            foreach (SkeletonDbPlugin tableplugin in plugins)
            {
                // Evaluate all the conditions for this plugin
                if (this.EvaluateConditions(tableplugin))
                {
                    if (tableplugin.Mappings[tableName] != null)
                    {
                        // The table name is stored in the plugin's options before Execute, so the
                        // plugin can read which table it is running for.
                        tableplugin.Options["CurrentTable"] = tableName;
                        log.InfoFormat("Executing Plugin {0}", tableplugin.Name);
                        try
                        {
                            string sql = tableplugin.Execute(this);

                            if (this.m_AfterExecutePlugin != null)
                            {
                                this.m_AfterExecutePlugin(this, tableplugin);
                            }

                            string[] splitsql = sql.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item in splitsql)
                            {
                                this.ExecuteSql(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(string.Format("Error executing plugin {0}", tableplugin.Name), ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same flow as ExecuteFinTablePlugins but at ExecutionPoint.Before, so it runs before the
        /// table is imported and compared.
        /// </summary>
        private void ExecuteInitTablePlugins(string tableName)
        {
            if (this.m_plugins == null)
            {
                return;
            }

            IEnumerable<SkeletonDbPlugin> plugins = this.m_plugins.Plugins(PluginType.Table, ExecutionPoint.Before);

            foreach (SkeletonDbPlugin tableplugin in plugins)
            {
                // Evaluate all the conditions for this plugin
                if (this.EvaluateConditions(tableplugin))
                {
                    if (tableplugin.Mappings[tableName] != null)
                    {
                        tableplugin.Options["CurrentTable"] = tableName;
                        log.InfoFormat("Executing Plugin {0}", tableplugin.Name);
                        try
                        {
                            string sql = tableplugin.Execute(this);

                            if (this.m_AfterExecutePlugin != null)
                            {
                                this.m_AfterExecutePlugin(this, tableplugin);
                            }

                            string[] splitsql = sql.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item in splitsql)
                            {
                                this.ExecuteSql(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            log.Error(string.Format("Error executing plugin {0}", tableplugin.Name), ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs Database plugins at ExecutionPoint.Before once, before any table is compared. Each
        /// plugin's SQL is split into lines and executed like the other passes.
        /// </summary>
        private void ExecuteInitialisationPlugins(InstallationPackage package)
        {
            if (this.m_plugins == null)
            {
                return;
            }

            IEnumerable<SkeletonDbPlugin> plugins = this.m_plugins.Plugins(PluginType.Database, ExecutionPoint.Before);

            foreach (SkeletonDbPlugin plugin in plugins)
            {
                // Evaluate all the conditions for this plugin
                if (this.EvaluateConditions(plugin))
                {
                    log.InfoFormat("Executing Plugin {0}", plugin.Name);

                    try
                    {
                        string sql = plugin.Execute(this);

                        if (this.m_AfterExecutePlugin != null)
                        {
                            this.m_AfterExecutePlugin(this, plugin);
                        }

                        string[] splitsql = sql.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string item in splitsql)
                        {
                            this.ExecuteSql(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error(string.Format("Error executing plugin {0}", plugin.Name), ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// m_plugins stays unset when plugins are ignored or when plugins.xml is missing. The
        /// plugin passes that follow then do nothing.
        /// </summary>
        private void ImportPlugins()
        {
            if (!this.IgnorePlugins)
            {
                try
                {
                    // DataDir is joined to the name with no separator, so it must end with one;
                    // for example "data\" gives "data\plugins.xml".
                    string pluginFile = GlobalInstallProperties.Instance().Property("DataDir").Value + "plugins.xml";
                    log.InfoFormat("Importing plugins from {0}", pluginFile);

                    if (File.Exists(pluginFile))
                    {
                        this.m_plugins = this.m_pluginImporter.DoImport(pluginFile);
                        foreach (SkeletonDbPlugin plugin in this.m_plugins)
                        {
                            log.DebugFormat("Configuring Plugin {0}", plugin.Name);
                            // Plugins are set up with the already open target connection, which is
                            // why InstallPackage imports them after opening it.
                            plugin.Setup(this.m_connection);
                            plugin.TestMode = this.TestMode;
                            plugin.SynchronisationMode = this.SynchronisationMode;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is logged as a warning but still rethrown, which stops the
                    // install.
                    log.Warn("Error importing plugin XML", ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Runs on the master connection. A failed drop is only logged as a warning and the create
        /// is still tried; a failed create is logged and rethrown.
        /// </summary>
        private void CreatePhysicalDb(string dbName)
        {
            log.InfoFormat("Creating database {0}", dbName);
            // The name is bracket-quoted with each "]" doubled; for example "a]b" becomes
            // "[a]]b]".
            string quotedName = "[" + dbName.Replace("]", "]]") + "]";

            // delete the database if it exists
            using (SqlCommand c = this.m_masterConnection.CreateCommand())
            {
                if (RENDALORDatabase.DatabaseExists(dbName, this.m_masterConnection))
                {
                    try
                    {
                        log.InfoFormat("Attempting to remove database [{0}]", dbName);

                        // Delete the database if it exists
                        c.CommandText = "DROP DATABASE " + quotedName;
                        c.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        log.Warn(ex.Message);
                    }
                }
            }

            using (SqlCommand c = this.m_masterConnection.CreateCommand())
            {
                c.CommandText = "CREATE DATABASE " + quotedName;

                try
                {
                    log.InfoFormat("Attempting to create database [{0}]", dbName);
                    c.ExecuteNonQuery();
                    log.InfoFormat("Database {0} created", dbName);
                }
                catch (Exception ex)
                {
                    log.Error(string.Format("Error creating database [{0}]", dbName), ex);
                    throw;
                }
            }
        }

        private void WriteODBC(InstallationPackage package)
        {
            log.DebugFormat("Writing ODBC file [{0}]", package.ODBC);
            string trusted = "No";

            if (package.IsIntegratedSecurity)
            {
                trusted = "Yes";
            }

            // Each attribute ends in a NUL character, which is the list format SQLConfigDataSource
            // expects. Trusted_Connection is Yes only for integrated security.
            string ODBCInf = string.Format("DSN={0}\0DATABASE={1}\0SERVER={2}\0Trusted_Connection={3}\0", package.ODBC, package.DatabaseName, package.Connection.Server, trusted);

            IntPtr sPtrTmp = new IntPtr(0);
            // A zero window handle is passed, and a false return becomes an exception.
            if (!RENDALORDatabase.SqlConfigDataSource(sPtrTmp, RENDALORDatabase.ODBC_ADD_DSN, "SQL Server", ODBCInf))
            {
                throw new Exception("Error configuring ODBC data source");
            }
        }

        private void WriteUDL(InstallationPackage package)
        {
            this.WriteUDL(package, false);
        }

        /// <summary>
        /// With integrated security the string uses SSPI and Persist Security Info=False. Otherwise
        /// the password is included with Persist Security Info=True. Initial Catalog is master for
        /// the master file, otherwise the package's database name, and Data Source is appended
        /// last.
        /// </summary>
        private void WriteUDL(InstallationPackage package, bool isMasterConnection)
        {
            string provider = string.Empty;
            if (this.Target == SQLTarget.MSSQL2000 || this.Target == SQLTarget.MSSQL2005 || this.Target == SQLTarget.MSSQL2008)
            {
                provider = "SQLOLEDB";
            }

            string UDLString = string.Empty;
            if (package.IsIntegratedSecurity)
            {
                UDLString = string.Format("Provider={0};Integrated Security=SSPI;User ID={1};Initial Catalog={2};Persist Security Info=False",
                                          provider, package.Connection.UserID, isMasterConnection ? "master" : package.DatabaseName);
            }
            else
            {
                UDLString = string.Format("Provider={0};Password={1};User ID={2};Initial Catalog={3};Persist Security Info=True",
                                  provider, package.Connection.Password, package.Connection.UserID, isMasterConnection ? "master" : package.DatabaseName);
            }

            // FileMode.Create overwrites an existing file. The UDL is written as UTF-16 text,
            // under an [oledb] header with the init string on the third line.
            using (FileStream udlFile = new FileStream(package.UDL, FileMode.Create))
            {
                using (StreamWriter sw = new StreamWriter(udlFile, Encoding.Unicode))
                {
                    try
                    {
                        sw.WriteLine("[oledb]");
                        sw.WriteLine("; Everything after this line is an OLE DB initstring");
                        sw.WriteLine(string.Format("{0};Data Source={1}", UDLString, package.Connection.DataSource));
                    }
                    finally
                    {
                        sw.Close();
                    }
                }
            }
        }

        #endregion
    }
}
