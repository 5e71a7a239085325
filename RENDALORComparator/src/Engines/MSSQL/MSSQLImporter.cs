/*
 * Deploys SQL script files to a SQL Server database. Setup stores the connection string and caches
 * the object names found in the current database's sysobjects table. The Import methods walk an
 * SQLFileList and use that cache to decide whether to drop an existing procedure, trigger, view or
 * function before running its file. ImportFromFile splits each script into batches on GO lines and
 * passes each batch to ExecuteSql, which opens its own connection. Setup must run before any
 * import, because it supplies both the connection string and the existence cache.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using RENDALOR.Comparator.Core;
using RENDALOR.Comparator.Interfaces;

using log4net;

namespace RENDALOR.Comparator.Engines.MSSQL
{
    public class MSSQLImporter : ISQLImporter
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MSSQLImporter));

        /// <summary>
        /// Maps object name to its sysobjects xtype, with case-insensitive keys. It is filled only
        /// by LoadObjects, so it reflects the database as of the last Setup call; drops and imports
        /// made here do not update it.
        /// </summary>
        private Dictionary<string, string> m_dbObjectHash;

        #region Properties

        #region DataDirectory
        private string m_DataDirectory;

        /// <summary>
        /// Prefix put verbatim in front of each list's BaseDirectory; no separator is inserted
        /// between the two, so it must carry its own trailing separator if one is needed.
        /// </summary>
        public string DataDirectory
        {
            get { return m_DataDirectory; }
            set { m_DataDirectory = value; }
        }
        #endregion

        #region ConnectionString
        private string m_ConnectionString;

        public string ConnectionString
        {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }
        #endregion
        #endregion

        #region Constructors

        public MSSQLImporter()
        {
            DataDirectory = string.Empty;
            // The ignore-case comparer lets ObjectExists match a name from a file list against
            // sysobjects regardless of letter case.
            m_dbObjectHash = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Must be called before any import or drop, because ExecuteSql and ObjectExists depend on
        /// the connection string and cache set here.
        /// </summary>
        public void Setup(string connectionString)
        {
            ConnectionString = connectionString;

            LoadObjects();
        }

        /// <summary>
        /// A missing file only logs a warning and returns without throwing, so the batch importers
        /// do not count it as an error. Read, parse and SQL failures are logged here and rethrown
        /// to the caller.
        /// </summary>
        public void ImportFromFile(string filename)
        {
            try
            {
                if (!File.Exists(filename))
                {
                    log.WarnFormat("File [{0}] does not exist", filename);
                    return;
                }

                StringBuilder sql = new StringBuilder();
                log.DebugFormat("Importing SQL from File [{0}]", filename);

                FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                try
                {
                    StreamReader sr = new StreamReader(fs);
                    string line = String.Empty;

                    while ((line = sr.ReadLine()) != null)
                    {
                        // A line counts as a batch separator only if it is exactly "go" in any
                        // letter case. A line with extra spaces or a repeat count, such as "GO 5",
                        // is appended to the batch as ordinary SQL.
                        if (line.ToLower().Equals("go"))
                        {
                            ExecuteSql(sql.ToString());
                            // Resetting the builder starts the next batch empty, so statements are
                            // never sent twice.
                            sql.Length = 0;
                        }
                        else
                        {
                            sql.AppendLine(line);
                        }
                    }
                }
                finally
                {
                    fs.Close();
                }

                // Sends whatever follows the last GO line, or the whole file if it has no GO line.
                if (sql.Length > 0)
                {
                    ExecuteSql(sql.ToString());
                    sql.Length = 0;
                }
            }
            catch (Exception e)
            {
                log.Error(string.Format("Error importing from file {0}", filename), e);
                throw;
            }
        }

        /// <summary>
        /// Returns the number of entries that failed. A failure, including a failed drop, is logged
        /// and the loop moves on to the next entry. When the drop fails, that entry's file is not
        /// run.
        /// </summary>
        public int ImportStoredProcedure(SQLFileList fileList)
        {
            int nErrors = 0;

            for (int runner = 0; runner < fileList.Count; runner++)
            {
                SQLFile sqlObject = fileList.File(runner);

                log.InfoFormat("Importing stored procedure {0}", sqlObject.SQLObjectName);
                try
                {
                    // Existence comes from the cache and is checked only by name, not by xtype. An
                    // object of another type with the same name would still trigger a DROP
                    // PROCEDURE, and that drop would fail.
                    if (ObjectExists(sqlObject.SQLObjectName)) DropStoredProcedure(sqlObject.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                }
                catch (Exception e)
                {
                    nErrors++;
                    log.Error(string.Format("Error importing stored procedure {0}", sqlObject.SQLObjectName), e);
                }
            }

            return nErrors;
        }

        /// <summary>
        /// Same flow as ImportStoredProcedure, but it drops an existing trigger.
        /// </summary>
        public int ImportTrigger(SQLFileList fileList)
        {
            int nErrors = 0;

            for (int runner = 0; runner < fileList.Count; runner++)
            {
                SQLFile sqlObject = fileList.File(runner);

                log.InfoFormat("Importing trigger {0}", sqlObject.SQLObjectName);
                try
                {
                    if (ObjectExists(sqlObject.SQLObjectName)) DropTrigger(sqlObject.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                }
                catch (Exception e)
                {
                    nErrors++;
                    log.Error(string.Format("Error importing trigger {0}", sqlObject.SQLObjectName), e);
                }
            }

            return nErrors;
        }

        /// <summary>
        /// Same flow as ImportStoredProcedure, but it drops an existing view.
        /// </summary>
        public int ImportView(SQLFileList fileList)
        {
            int nErrors = 0;

            for (int runner = 0; runner < fileList.Count; runner++)
            {
                SQLFile sqlObject = fileList.File(runner);

                log.InfoFormat("Importing view {0}", sqlObject.SQLObjectName);
                try
                {
                    if (ObjectExists(sqlObject.SQLObjectName)) DropView(sqlObject.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                }
                catch (Exception e)
                {
                    nErrors++;
                    log.Error(string.Format("Error importing view {0}", sqlObject.SQLObjectName), e);
                }
            }

            return nErrors;
        }

        /// <summary>
        /// Runs every file without any existence check or drop, so these scripts must handle
        /// existing objects themselves.
        /// </summary>
        public int ImportGeneral(SQLFileList fileList)
        {
            int nErrors = 0;

            for (int runner = 0; runner < fileList.Count; runner++)
            {
                SQLFile sqlObject = fileList.File(runner);

                log.InfoFormat("Importing file {0}", sqlObject.SQLObjectName);
                try
                {
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                }
                catch (Exception e)
                {
                    nErrors++;
                    log.Error(string.Format("Error importing file {0}", sqlObject.SQLObjectName), e);
                }
            }

            return nErrors;
        }

        /// <summary>
        /// NeverDrop entries are created only when missing and are never replaced. For example,
        /// NeverDrop true with an existing name runs nothing and adds no error. NeverDrop false
        /// with an existing name drops the function and then imports it.
        /// </summary>
        public int ImportFunction(SQLFileList fileList)
        {
            int nErrors = 0;

            for (int runner = 0; runner < fileList.Count; runner++)
            {
                SQLFile sqlObject = fileList.File(runner);

                log.InfoFormat("Importing function {0}", sqlObject.SQLObjectName);
                try
                {
                    if ((sqlObject.NeverDrop) && (!ObjectExists(sqlObject.SQLObjectName)))
                    {
                        // only import the function, if it does not exist
                        ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                    }
                    else
                        if (!sqlObject.NeverDrop)
                        {
                            // the function can be dropped, do it before importing
                            if (ObjectExists(sqlObject.SQLObjectName)) DropFunction(sqlObject.SQLObjectName);
                            // Runs for every droppable function, whether or not it existed
                            // beforehand.
                            ImportFromFile(BuildFileName(fileList.BaseDirectory, sqlObject.Name));
                        }
                }
                catch (Exception e)
                {
                    nErrors++;
                    log.Error(string.Format("Error importing function {0}", sqlObject.SQLObjectName), e);
                }
            }
            return nErrors;
        }

        #region Drop Methods

        /// <summary>
        /// The name is wrapped in brackets after escaping. The exception is rethrown so the calling
        /// import loop counts it and skips the file.
        /// </summary>
        public void DropStoredProcedure(string name)
        {
            log.DebugFormat("Dropping procedure {0}", name);
            try
            {
                ExecuteSql(String.Format("DROP PROCEDURE [{0}]", EscapeIdentifier(name)));
            }
            catch (Exception)
            {
                log.WarnFormat("Error removing procedure {0}", name);
                throw;
            }
        }

        public void DropTrigger (string name)
        {
            log.DebugFormat("Dropping trigger {0}", name);
            try
            {
                ExecuteSql(String.Format("DROP TRIGGER [{0}]", EscapeIdentifier(name)));
            }
            catch (Exception)
            {
                log.WarnFormat("Error removing trigger {0}", name);
                throw;
            }
        }

        public void DropView(string name)
        {
            log.DebugFormat("Dropping view {0}", name);
            try
            {
                ExecuteSql(String.Format("DROP VIEW [{0}]", EscapeIdentifier(name)));
            }
            catch (Exception)
            {
                log.WarnFormat("Error removing view {0}", name);
                throw;
            }
        }

        public void DropFunction(string name)
        {
            log.DebugFormat("Dropping function {0}", name);
            try
            {
                ExecuteSql(String.Format("DROP FUNCTION [{0}]", EscapeIdentifier(name)));
            }
            catch (Exception)
            {
                log.WarnFormat("Error removing function {0}", name);
                throw;
            }
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Opens a new connection for each batch, so no session state carries over from one batch
        /// to the next. An empty string is skipped without connecting.
        /// </summary>
        private void ExecuteSql(string sql)
        {
            if (sql.Length > 0)
            {
                using (SqlConnection cnn = new SqlConnection(ConnectionString))
                {
                    cnn.Open();
                    try
                    {
                        SqlCommand cmd;

                        using (cmd = cnn.CreateCommand())
                        {
                            cmd.CommandText = sql;
                            // A timeout of zero lets long scripts run with no command time limit.
                            cmd.CommandTimeout = 0;

                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (Exception e)
                            {
                                log.Error("Error executing SQL", e);
                                throw;
                            }
                        }
                    }
                    finally
                    {
                        cnn.Close();
                    }
                }
            }
        }

        private bool ObjectExists(string objectName)
        {
            return m_dbObjectHash.ContainsKey(objectName);
        }

        private string BuildFileName(string baseDirectory, string sqlFile)
        {
            // Plain concatenation, for example DataDirectory "D\" + "procs" + "\" + "a.sql" gives
            // "D\procs\a.sql".
            return DataDirectory + baseDirectory + @"\" + sqlFile;
        }

        private static string EscapeIdentifier(string name)
        {
            // Doubles each closing bracket so the name stays inside the surrounding [ ] quoting.
            // For example, "a]b" becomes "a]]b". A null name comes back as null and formats as
            // empty brackets.
            return name == null ? name : name.Replace("]", "]]");
        }

        /// <summary>
        /// Rebuilds the cache from scratch on each call, so repeated Setup calls reflect the target
        /// database at that moment.
        /// </summary>
        private void LoadObjects()
        {
            m_dbObjectHash.Clear();

            using (SqlConnection cnn = new SqlConnection(ConnectionString))
            {
                cnn.Open();
                try
                {
                    using (SqlCommand cmd = cnn.CreateCommand())
                    {
                        // Queries the database named by the open connection, so the cache follows
                        // whatever database the connection string selects.
                        cmd.CommandText = String.Format("SELECT distinct name, xtype FROM [{0}].dbo.sysobjects", EscapeIdentifier(cnn.Database));
                        using (IDataReader rdr = cmd.ExecuteReader())
                        {
                            while (rdr.Read())
                            {
                                // When several rows share a name, only the first xtype read is
                                // kept, and later rows are ignored instead of throwing on a
                                // duplicate key.
                                if (!m_dbObjectHash.ContainsKey(rdr.GetString(0))) m_dbObjectHash.Add(rdr.GetString(0), rdr.GetString(1));
                            }
                        }
                    }
                }
                finally
                {
                    cnn.Close();
                }

            }
        }

        #endregion
    }
}
