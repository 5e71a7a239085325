/*
 * Static helpers that run T-SQL against SQL Server: they check whether a database, table or column
 * exists, create and drop databases, tables and views, switch identity insert, force single-user
 * mode, read the time of the last full backup, and register an ODBC data source through the ODBC
 * installer library. Methods that take a connection string open and dispose their own connection.
 * Methods that take a SqlConnection use the caller's open connection and leave it open. Values
 * compared against catalog views are bound as parameters. Names that must appear as identifiers in
 * DDL go through QuoteIdentifier, because a parameter cannot stand in for an identifier.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using log4net;

using RENDALOR.Database.Comparator.Properties;
using RENDALOR.Database.Comparator.Sql;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// Core database functions.
    /// </summary>
    public static class RENDALORDatabase
    {
        /// <summary>
        /// Calls the native SQLConfigDataSource function with ANSI string marshalling. It returns
        /// true when the installer accepts the request.
        /// </summary>
        [DllImport("odbccp32.dll", EntryPoint = "SQLConfigDataSource", CharSet = CharSet.Ansi, CallingConvention=CallingConvention.StdCall)]
        internal static extern bool SqlConfigDataSource(IntPtr hwndParent, ushort request,
           string lpszDriver, string lpszAttributes);

        /// <summary>
        /// Request code passed to SQLConfigDataSource that asks it to add a new data source.
        /// </summary>
        internal static readonly ushort ODBC_ADD_DSN = 1;

        /// <summary>
        /// Wraps a name in brackets so that it can be used safely as a sql identifier.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The bracketed name.</returns>
        private static string QuoteIdentifier(string name)
        {
            // A null name becomes empty and each closing bracket is doubled, so the name cannot
            // end the bracketed identifier early; for example a]b becomes [a]]b].
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Adds the ODBC connection.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <returns></returns>
        public static bool AddODBC(string config)
        {
            // A zero parent window handle asks the ODBC installer to run without showing a dialog.
            IntPtr wndParent = new IntPtr(0);
            // config is handed over unchanged as the driver's attribute string, so it must already
            // hold the data source keywords the "SQL Server" driver expects.
            return SqlConfigDataSource(wndParent, ODBC_ADD_DSN, "SQL Server", config);
        }

        /// <summary>
        /// Test database server for the presence of a certain database.
        /// </summary>
        /// <param name="dbName">Name of the db.</param>
        /// <param name="connectionString">The connection string.</param>
        /// <returns></returns>
        public static bool DatabaseExists(string dbName, string connectionString)
        {
            bool databaseExists = false;
            using (SqlConnection metaSchema = new SqlConnection(connectionString))
            {
                // The connection may point at any database, because sys.databases lists every
                // database on the server.
                metaSchema.Open();
                try
                {
                using (SqlCommand command = metaSchema.CreateCommand())
                {
                    command.CommandText = "SELECT COUNT(*) FROM sys.databases WHERE NAME = @dbName";
                    command.Parameters.AddWithValue("@dbName", dbName);
                    // ExecuteScalar returns the COUNT, and any count above zero means a database
                    // with that name exists.
                    databaseExists = Convert.ToInt32(command.ExecuteScalar()) > 0;
                }
                } finally
                {
                    metaSchema.Close();
                }
            }
            return databaseExists;
        }

        /// <summary>
        /// Test database server for the presence of a certain database, over an open connection.
        /// </summary>
        public static bool DatabaseExists(string dbName, SqlConnection connection)
        {
            // Runs the same query as the connection-string overload but reuses the caller's
            // session, so it costs no extra connection.
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT COUNT(*) FROM sys.databases WHERE NAME = @dbName";
                command.Parameters.AddWithValue("@dbName", dbName);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Checks to see if a sql table exists.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="connection">The connection.</param>
        /// <returns></returns>
        public static bool TableExists(string tableName, SqlConnection connection)
        {
            bool tableExists = false;
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = @"SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES
                                        WHERE TABLE_TYPE = 'BASE TABLE' AND TABLE_NAME = @tableName";
                command.Parameters.AddWithValue("@tableName", tableName);
                // Only base tables are counted, so views never match. A name that occurs in two
                // schemas gives a count of 2, and this method then returns false.
                tableExists = Convert.ToInt32(command.ExecuteScalar()) == 1;
            }
            return tableExists;
        }

        /// <summary>
        /// Drops the table.
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="connection">The connection.</param>
        public static void DropTable(DbTable table, SqlConnection connection)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                // The batch uses sp_fkeys to copy every foreign key that references the table into
                // a temporary table. A cursor then drops each of those constraints on its
                // referencing table, so that the final DROP TABLE is not refused while references
                // remain. The temporary table is dropped before the target table.
                command.CommandText = @"CREATE TABLE #fkeysout (
                                        PKTABLE_QUALIFIER sysname NULL,
                                        PKTABLE_OWNER sysname NULL,
                                        PKTABLE_NAME sysname NOT NULL,
                                        PKCOLUMN_NAME sysname NOT NULL,
                                        FKTABLE_QUALIFIER sysname NULL,
                                        FKTABLE_OWNER sysname NULL,
                                        FKTABLE_NAME sysname NOT NULL,
                                        FKCOLUMN_NAME sysname NOT NULL,
                                        KEY_SEQ smallint NOT NULL,
                                        UPDATE_RULE smallint NULL,
                                        DELETE_RULE smallint NULL,
                                        FK_NAME sysname NULL,
                                        PK_NAME sysname NULL,
                                        DEFERRABILITY smallint NULL)
                                    INSERT #fkeysout EXEC sp_fkeys @tableName
                                    DECLARE @TabName sysname
                                    DECLARE @KeyName sysname
                                    DECLARE csrFKeys CURSOR FOR select FKTable_Name, FK_Name from #fkeysout
                                    OPEN csrFKeys
                                    FETCH NEXT FROM csrFKeys INTO @TabName, @KeyName
                                    WHILE @@FETCH_STATUS = 0
                                    BEGIN
                                        EXEC('ALTER TABLE '+@TabName+' DROP CONSTRAINT '+@KeyName)
                                        FETCH NEXT FROM csrFKeys INTO @TabName, @KeyName
                                    END
                                    CLOSE csrFKeys
                                    DEALLOCATE csrFKeys
                                    DROP TABLE #fkeysout
                                    DROP TABLE " + QuoteIdentifier(table.TableName);
                // The bound @tableName feeds only sp_fkeys. The name in DROP TABLE is spliced in
                // bracketed, since a parameter cannot name a table.
                command.Parameters.AddWithValue("@tableName", table.TableName);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Creates the database
        /// </summary>
        public static void CreateDatabase(string dbName, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                using (SqlCommand command = connection.CreateCommand())
                {
                    // The existence check and the CREATE run in one batch, so calling this for a
                    // database that already exists does nothing instead of raising an error.
                    command.CommandText = @"IF (SELECT COUNT(*) FROM sys.databases WHERE name = @dbName) = 0
                                    BEGIN
                                        CREATE DATABASE " + QuoteIdentifier(dbName) + @"
                                    END";
                    command.Parameters.AddWithValue("@dbName", dbName);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        // Only the failure's message is carried into the new exception; the
                        // original exception is not attached as the inner exception.
                        throw new Exception(string.Format("Error creating database {0} {1}", dbName, e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// Drops the database if it exists.
        /// </summary>
        /// <param name="dbName">Name of the db.</param>
        /// <param name="connectionString">The connection string.</param>
        public static void DropDatabase(string dbName, string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();
                try
                {
                using (SqlCommand command = connection.CreateCommand())
                {
                    // Mirrors CreateDatabase: the drop happens only when the database is present,
                    // so a missing database is not an error. DROP DATABASE fails while other
                    // sessions use the database, and ForceDisconnect ends those sessions.
                    command.CommandText = @"IF (SELECT COUNT(*) FROM sys.databases WHERE name = @dbName) <> 0
                                    BEGIN
                                        DROP DATABASE " + QuoteIdentifier(dbName) + @"
                                    END";
                    command.Parameters.AddWithValue("@dbName", dbName);
                    try
                    {
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        throw new Exception(string.Format("Error dropping database {0} {1}", dbName, e.Message));
                    }
                }
                } finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Closes all connections to a certain database on a specified connection
        /// </summary>
        /// <param name="dbName">Name of the db.</param>
        /// <param name="connection">The connection.</param>
        public static void ForceDisconnect(string dbName, SqlConnection connection)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                // ROLLBACK IMMEDIATE rolls back other sessions' open transactions and disconnects
                // them at once. The database is then left in single-user mode, and nothing here
                // sets it back to multi-user.
                command.CommandText = "ALTER DATABASE " + QuoteIdentifier(dbName) + " SET SINGLE_USER WITH ROLLBACK IMMEDIATE";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Gets the string representation of a given sql command.
        /// </summary>
        /// <param name="command">The command.</param>
        /// <returns></returns>
        public static string GetSqlCommandErrorString(SqlCommand command)
        {
            if (command == null)
                return string.Empty;
            // Builds text for logging: a "SQL" line, the command text, then one tab-indented line
            // per parameter. For example, @dbName bound to Sales yields "\t*Parameter @dbName =
            // Sales".
            string errorString = "SQL\r\n" + command.CommandText + "\r\n";
            foreach (SqlParameter param in command.Parameters)
            {
                // Both null and DBNull print as NULL, so ToString is never called on a missing
                // value.
                if (param.Value == null || param.Value.Equals(DBNull.Value))
                    errorString += "\t*Parameter " + param.ParameterName + " = NULL\r\n";
                else
                    errorString += "\t*Parameter " + param.ParameterName + " = " + param.Value.ToString() + "\r\n";
            }
            return errorString;
        }

        /// <summary>
        /// Determines whether a column exists in the specified table.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        /// <param name="connection">The connection.</param>
        /// <returns>
        ///   <c>true</c> if the column exists; otherwise, <c>false</c>.
        /// </returns>
        public static bool ColumnExists(string tableName, string columnName, SqlConnection connection)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                // No table-type or schema filter is applied, so a column of a view, or of a
                // same-named table in any schema, also counts.
                command.CommandText = @"SELECT COUNT(*) FROM Information_Schema.Columns
                                    WHERE Column_Name=@ColumnName AND Table_Name=@TableName";
                command.Parameters.AddWithValue("@ColumnName", columnName);
                command.Parameters.AddWithValue("@TableName", tableName);
                return Convert.ToInt32(command.ExecuteScalar()) > 0;
            }
        }

        /// <summary>
        /// Drops the view.
        /// </summary>
        /// <param name="viewName">Name of the view.</param>
        /// <param name="connection">The connection.</param>
        public static void DropView(string viewName, SqlConnection connection)
        {
            using (SqlCommand dropCommand = connection.CreateCommand())
            {
                // There is no existence check, so dropping a missing view raises an error. That
                // error is wrapped with the original kept as the inner exception.
                dropCommand.CommandText = "DROP VIEW " + QuoteIdentifier(viewName);
                try
                {
                    dropCommand.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    throw new Exception(string.Format("Error dropping view {0}", viewName), e);
                }
            }
        }

        /// <summary>
        /// Changes the insert identity.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="connection">The connection.</param>
        /// <param name="setOn">if set to <c>true</c> [set on].</param>
        public static void ChangeInsertIdentity(string tableName, SqlConnection connection, bool setOn)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                // IDENTITY_INSERT is scoped to the session, so ON only affects later inserts on
                // this same connection. SQL Server allows it on for only one table per session at
                // a time.
                command.CommandText = string.Format("SET IDENTITY_INSERT {0} {1}", QuoteIdentifier(tableName), setOn ? "ON" : "OFF");
                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Returns the finish time of the latest full backup (type 'D') recorded in msdb, ignoring
        /// records dated after the server's current time. A null or empty name falls back to the
        /// connection's current database.
        /// </summary>
        public static DateTime LastBackup(string dbName, SqlConnection connection)
        {
            if(string.IsNullOrEmpty(dbName))
                dbName = connection.Database;
            using(SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = @"SELECT MAX(backup_finish_date) AS LastBackup FROM msdb.dbo.backupset
                                    WHERE database_name = @DbName AND type = 'D' AND backup_finish_date <= GETDATE()";
                command.Parameters.AddWithValue("@DbName", dbName);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // MAX over no matching rows still returns one row holding NULL, so the DBNull
                    // test turns "no backup recorded" into DateTime.MinValue.
                    if (reader.Read() && reader["LastBackup"] != DBNull.Value)
                        return Convert.ToDateTime(reader["LastBackup"]);
                    else
                        return DateTime.MinValue;
                }
            }
        }
    }
}
