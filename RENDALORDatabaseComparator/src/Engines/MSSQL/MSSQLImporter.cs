/*
 * Runs SQL script files against a SQL Server database. Setup stores the connection string and
 * caches the names of existing objects and types. The Import methods then walk an SQLFileList,
 * drop an existing object where needed, and execute each script. ImportFromFile splits a script
 * into batches at lines reading go, and each batch runs on a connection of its own. Per-file
 * errors are logged and counted, so each Import method returns its number of failures and carries
 * on with the remaining entries. The name cache is filled only during Setup, so objects created or
 * dropped afterwards do not change ObjectExists results until Setup runs again.
 */
using System;
using System.IO;
using RENDALOR.Database.Comparator.Interfaces;
using RENDALOR.Database.Comparator.Core;
using System.Data;
using System.Data.SqlClient;
using log4net;
using log4net.Config;
using log4net.Appender;
using System.Collections.Generic;
using System.Text;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    public class MSSQLImporter : ISQLImporter
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MSSQLImporter));
        /// <summary>
        /// Holds the names of existing objects and types, filled by LoadObjects. The comparer makes
        /// lookups case-insensitive, so Orders and ORDERS are the same key.
        /// </summary>
        Dictionary<string, string> m_dbObjectHash;
   
        #region | Public constructors |
        public MSSQLImporter()
        {
            // An empty DataDirectory makes BuildFileName produce paths that start with the list's
            // base directory.
            this.DataDirectory = string.Empty;
            m_dbObjectHash = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        }
        #endregion

        /// <summary>
        /// Setup the importer to run
        /// </summary>
        /// <param name="connectionString">Connection string of the database to import data to</param>
        public void Setup(string connectionString)
        {
            // Setup must run before any import, because it sets the connection used by ExecuteSql
            // and fills the cache read by ObjectExists.
            this.ConnectionString = connectionString;
            LoadObjects();
        }

        /// <summary>
        /// Import an SQL file to the database
        /// </summary>
        /// <param name="filename">SQL file to import</param>
        public void ImportFromFile(string filename)
        {
            try
            {
                // A nonexistent path is only logged as a warning and throws nothing, so callers do
                // not count it as a failure.
                if(!File.Exists(filename) )
                {
                    log.WarnFormat("File [{0}] does not exist", filename);    
                    return;
                }

                StringBuilder sql = new StringBuilder();
                log.DebugFormat("Importing SQL from File [{0}]", filename);
                FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                StreamReader reader = null;
                try
                {
                    reader = new StreamReader(stream);
                    string line = string.Empty;
                    while((line=reader.ReadLine())!=null)
                    {
                        // A batch ends at a line that is exactly go, in any letter case. That line
                        // itself is never sent. A line such as " go" or "go 2" stays part of the
                        // batch.
                        if( line.ToLower().Equals("go") )
                        {
                            ExecuteSql(sql.ToString());
                            // Setting Length to 0 empties the builder for the next batch.
                            sql.Length = 0;
                        }
                        else
                            sql.AppendLine(line);
                    }
                }
                finally
                {
                    stream.Close();
                }
                // Text after the last go, or a script containing no go at all, runs as a final
                // batch.
                if (sql.Length > 0)
                {
                    ExecuteSql(sql.ToString());
                    sql.Length = 0;
                }
            }
            catch (Exception e)
            {
                // Batches that already ran stay applied. The error is rethrown so the calling
                // Import method counts this entry as failed.
                log.Error(string.Format("Error importing from file {0}", filename), e);
                throw;
            }
        }

        /// <summary>
        /// Import user defined types
        /// </summary>
        /// <param name="fileList">List of the user defined type files</param>
        public int ImportUserDefinedFileType(SQLFileList fileList)
        {
            // Counts entries that threw; each failure is logged and the loop continues. Existing
            // types are never dropped: a script runs only when no object or type of that name is
            // cached.
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing user defined type {0}", file.SQLObjectName);
                try
                {
                    if (!ObjectExists(file.SQLObjectName))
                        ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                }
                catch (Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing user defined type {0}", file.SQLObjectName), e);
                }
            }
            return count;
        }

        /// <summary>
        /// Import Stored Procedures
        /// </summary>
        /// <param name="fileList">List of the stored procedure files</param>
        public int ImportStoredProcedure(SQLFileList fileList)
        {
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing stored procedure {0}", file.SQLObjectName);
                try
                {
                    // An existing procedure is dropped before its script runs. If the drop fails,
                    // the script is not run and the entry counts as a failure.
                    if(ObjectExists(file.SQLObjectName))
                        DropStoredProcedure(file.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                }
                catch(Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing stored procedure {0}", file.SQLObjectName), e);
                }
            }
            return count;
        }

        /// <summary>
        /// Import Triggers
        /// </summary>
        /// <param name="fileList">List of the trigger files</param>
        public int ImportTrigger(SQLFileList fileList)
        {
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing trigger {0}", file.SQLObjectName);
                try
                {
                    // An existing trigger is dropped first, with the same failure handling as for
                    // procedures.
                    if(ObjectExists(file.SQLObjectName))
                        DropTrigger(file.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                }
                catch(Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing trigger {0}", file.SQLObjectName), e);
                }
            }
            return count;
        }

        /// <summary>
        /// Import Views
        /// </summary>
        /// <param name="fileList">List of the view files</param>
        public int ImportView(SQLFileList fileList)
        {
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing view {0}", file.SQLObjectName);
                try
                {
                    // An existing view is dropped first, with the same failure handling as for
                    // procedures.
                    if(ObjectExists(file.SQLObjectName))
                        DropView(file.SQLObjectName);
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                }
                catch(Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing view {0}", file.SQLObjectName), e);
                }
            }
            return count;
        }
        
        /// <summary>
        /// Import General files
        /// </summary>
        /// <param name="fileList">List of the general files</param>
        public int ImportGeneral(SQLFileList fileList)
        {
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing file {0}", file.SQLObjectName);
                try
                {
                    // General scripts run unconditionally, with no existence check and no drop.
                    ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                }
                catch(Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing file {0}", file.SQLObjectName), e);
                }
            }
            return count;
        }

        /// <summary>
        /// Import Functions
        /// </summary>
        /// <param name="fileList">List of the function files</param>
        public int ImportFunction(SQLFileList fileList)
        {
            int count = 0;
            for(int index = 0;index < fileList.Count;index++)
            {
                SQLFile file = fileList.File(index);
                log.InfoFormat("Importing function {0}", file.SQLObjectName);
                try
                {
                    // NeverDrop functions are created only when absent and are left untouched
                    // otherwise. Other functions are dropped if present and then recreated.
                    if ((file.NeverDrop) && (!ObjectExists(file.SQLObjectName)))
                    {
                        ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                    }
                    else if (!file.NeverDrop)
                    {
                        if (ObjectExists(file.SQLObjectName))
                            DropFunction(file.SQLObjectName);
                        ImportFromFile(BuildFileName(fileList.BaseDirectory, file.Name));
                    }
                }
                catch(Exception e)
                {
                    count++;
                    log.Error(string.Format("Error importing function {0}", file.SQLObjectName), e);
                }

            }
            return count;
        }

        /// <summary>
        /// Drop a stored procedure
        /// </summary>
        /// <param name="name">Name of the stored proc</param>
        public void DropStoredProcedure(string name)
        {
            log.DebugFormat("Dropping procedure {0}", name);
            try
            {
                // QuoteIdentifier doubles any ] so the name stays inside the brackets; for
                // example, a]b becomes [a]]b].
                ExecuteSql(string.Format("DROP PROCEDURE [{0}]", QuoteIdentifier(name)));
            }
            catch(Exception )
            {
                log.WarnFormat("Error removing procedure {0}",name);
                // The rethrow lets the calling Import method skip the script and count the
                // failure.
                throw;
            }
        }

        /// <summary>
        /// Drop a trigger
        /// </summary>
        /// <param name="name">Name of the trigger</param>
        public void DropTrigger(string name)
        {
            log.DebugFormat("Dropping trigger {0}", name);
            try
            {
                ExecuteSql(string.Format("DROP TRIGGER [{0}]", QuoteIdentifier(name)));
            }
            catch(Exception )
            {
                log.WarnFormat("Error removing trigger {0}", name);
                throw;
            }
        }
 
        /// <summary>
        /// Drop the view
        /// </summary>
        /// <param name="name">Name of the view</param>
        public void DropView(string name)
        {
            log.DebugFormat("Dropping view {0}", name);
            try
            {
                ExecuteSql(string.Format("DROP VIEW [{0}]", QuoteIdentifier(name)));
            }
            catch(Exception )
            {
                log.WarnFormat("Error removing view {0}", name);
                throw;
            }
        }
        
        /// <summary>
        /// Drop the function
        /// </summary>
        /// <param name="name">Name of the function</param>
        public void DropFunction(string name)
        {
            log.DebugFormat("Dropping function {0}", name);
            try
            {
                ExecuteSql(string.Format("DROP FUNCTION [{0}]", QuoteIdentifier(name)));
            }
            catch(Exception )
            {
                log.WarnFormat("Error removing function {0}", name);
                throw;
            }
        }

        public string DataDirectory { get { return dataDirectory; } set { dataDirectory = value; } }
        public string ConnectionString { get { return connectionString; } set { connectionString = value; } }     
        private string dataDirectory;
        private string connectionString;

        /// <summary>
        /// Escape a name for use inside square brackets
        /// </summary>
        /// <param name="name">object name</param>
        /// <returns>escaped name</returns>
        private static string QuoteIdentifier(string name)
        {
            // A null name comes back as null.
            if (name == null)
                return name;
            return name.Replace("]", "]]");
        }

        /// <summary>
        /// Execute the sql string
        /// </summary>
        /// <param name="sql"></param>
        private void ExecuteSql(string sql)
        {
            // Empty batches, such as those between two consecutive go lines, are skipped without
            // opening a connection.
            if(sql.Length > 0)
            {
                // A new connection per batch means session state set in one batch, such as
                // temporary tables, is not visible in the next.
                using(SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    try
                    {
                        using(SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sql;
                            // A CommandTimeout of 0 lets a batch run with no time limit.
                            cmd.CommandTimeout = 0;
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch(Exception e)
                            {
                                log.Error("Error executing SQL", e);
                                throw;
                            }
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Build the proper filename a run-time
        /// </summary>
        /// <param name="baseDirectory">Base Directory for the filetype</param>
        /// <param name="sqlFile">Name of the file to parse</param>
        /// <returns>full file name</returns>
        private string BuildFileName(string baseDirectory, string sqlFile)
        {
            // DataDirectory C:\data\, base procs and name a.sql give C:\data\procs\a.sql.
            // DataDirectory must end with its own separator, because none is added before
            // baseDirectory.
            return this.DataDirectory + baseDirectory + "\\" + sqlFile;
        }

        private bool ObjectExists(string objectName)
        {
            // Only names are compared, not kinds, so a name held by any object or type counts as
            // existing.
            return m_dbObjectHash.ContainsKey(objectName);
        }

        private void LoadSysObjects()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // Reads all names in sysobjects of the connection's current database, with
                        // the database name bracket-escaped.
                        cmd.CommandText = String.Format("SELECT distinct name, xtype FROM [{0}].dbo.sysobjects", QuoteIdentifier(conn.Database));
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // A repeated name keeps the first row read, and names that differ
                                // only in case collapse into one entry.
                                if (!m_dbObjectHash.ContainsKey(reader.GetString(0)))
                                {
                                    m_dbObjectHash.Add(reader.GetString(0), reader.GetString(1));
                                }
                            }
                        }

                    }
                }
                finally
                {
                    conn.Close();
                }
            }

        }

        private void LoadUserTypes()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // user_type_id is numeric, so it is stored as its string form.
                        cmd.CommandText = String.Format("SELECT distinct name, user_type_id FROM sys.types", conn.Database);
                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // System objects load first, so a type whose name matches an
                                // existing object adds no entry.
                                if (!m_dbObjectHash.ContainsKey(reader.GetString(0)))
                                {
                                    m_dbObjectHash.Add(reader.GetString(0), reader.GetValue(1).ToString());
                                }
                            }
                        }

                    }
                }
                finally
                {
                    conn.Close();
                }
            }

        }

        private void LoadObjects()
        {
            // Clearing first lets a repeated Setup rebuild the cache from the database as it is
            // now.
            m_dbObjectHash.Clear();
            LoadSysObjects();
            LoadUserTypes();
        }
    }
}
