using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Interfaces;
using DbColumn = RENDALOR.Database.Comparator.Core.DbColumn;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    /// <summary>
    /// MSSQLTableImporter class
    /// </summary>
    public class MSSQLTableImporter : IDbTableImporter
    {
        /// <summary>
        /// Log4Net logger
        /// </summary>
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MSSQLTableImporter));

        #region Private Members

        /// <summary>
        /// Database name
        /// </summary>
        private string m_dbName;

        /// <summary>
        /// SQL generator
        /// </summary>
        private MSSQLGenerator m_generator;

        /// <summary>
        /// Database connection string
        /// </summary>
        private string m_connectionString;

        #endregion

        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="connectionString"></param>
        public MSSQLTableImporter(string connectionString)
        {
            log.Debug("MSSQLTableImporter constructor");

            // Assigning ConnectionString makes DbConnectionStringBuilder parse the text, so a
            // malformed connection string throws an ArgumentException here in the constructor
            // rather than at the first query. The builder itself is not kept.
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;

            // Every query method builds a new SqlConnection from this value through GetConnection,
            // so changing the property later redirects all subsequent calls.
            this.ConnectionString = connectionString;
            // DbName stays empty until Import or the DbName setter assigns it. The
            // catalog-filtered queries in ConstraintForeignKeys and the Import helpers compare
            // CONSTRAINT_CATALOG against it.
            this.m_dbName = string.Empty;

            this.m_generator = new MSSQLGenerator();
        }

        #endregion

        #region Public Interfaces

        /// <summary>
        /// Import a table object from live table name and database name
        /// </summary>
        /// <param name="tableName">Name of table</param>
        /// <param name="databaseName">Name of database</param>
        /// <param name="collation">Collation of the database</param>
        /// <returns>Imported table object</returns>
        public DbTable Import(string tableName, string databaseName, string collation)
        {
            log.DebugFormat("Start import for table: {0} in database: {1} with collation {2}", tableName, databaseName, collation);

            DbTable table = new DbTable();

            // Set table properties
            table.Collation = collation;  // This is the database collation
            // This must be set before the helper calls below, because ReferentialConstraints,
            // ForeignConstraintInfo and CheckConstraints filter INFORMATION_SCHEMA rows by it. It
            // also remains set after Import returns, so a later ConstraintForeignKeys call uses
            // the database of the most recent import.
            this.DbName = databaseName;
            // All helpers query with this trimmed name. For example, " Orders " is looked up as
            // "Orders", because sysobjects.name and TABLE_NAME are compared for equality.
            table.TableName = tableName.Trim();

            // Import table information
            ImportQuery(table);
            // The order matters. ImportQuery runs first because Indexes and ExtendedProperties
            // look columns up by name in table.Columns, which only it fills, and it also sets
            // PrimaryKey.IsClustered before Indexes fills in the rest of PrimaryKey.
            // ReferentialConstraints in turn finishes each foreign key with its rules and
            // referenced columns before returning.
            ReferentialConstraints(table);
            CheckConstraints(table);
            Indexes(table);
            ExtendedProperties(table);

            log.DebugFormat("End import of table: {0}", tableName);

            return table;
        }

        /// <summary>
        /// Returns the syscolumns colid of the named column, the value ColumnForeignKeys expects as
        /// its columnId. It yields 0 when the table or column is not found.
        /// </summary>
        public int ColumnId(string tableName, string columnName)
        {
            log.DebugFormat("Retrieve column id for column: {0} in table: {1}", columnName, tableName);

            int columnId = 0;

            // Every query method uses the same shape: open a fresh connection, run one
            // parameterised command, log and rethrow SqlException, and close the connection in
            // finally. The using block then disposes both the connection and the command.
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // Object_Id resolves an unqualified name against the caller's default
                        // schema. A schema-qualified name such as "dbo.Orders" is also accepted by
                        // Object_Id.
                        command.CommandText = @"SELECT colid FROM syscolumns WHERE Id = Object_Id(@tableName) AND Name = @columnName";

                        command.Parameters.AddWithValue("@tableName", tableName);
                        command.Parameters.AddWithValue("@columnName", columnName);

                        try
                        {
                            // ExecuteScalar returns null when no row matches, and
                            // Convert.ToInt32(null) gives 0. A missing column therefore returns 0
                            // instead of throwing.
                            columnId = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("ColumnId for column: {0} in table: {1}", columnName, tableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return columnId;
        }

        /// <summary>
        /// Table referenced foreign keys
        /// </summary>
        /// <param name="tableName">Database table name</param>
        /// <param name="columnName">Database column name</param>
        /// <returns>Returns the local table FK names</returns>
        public Collection<ReferentialConstraint> TableForeignKeys(string tableName, string columnName)
        {
            // Returns one entry per foreign key declared on tableName whose referencing column is
            // columnName. The result is empty when the column does not exist, because the inner
            // colid subquery then yields NULL and the equality never matches.
            Collection<ReferentialConstraint> constraints = new Collection<ReferentialConstraint>();

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // The query works inward to outward: it resolves the column's colid, then
                        // finds the foreign_key_columns rows on this table for that parent column,
                        // then maps their constraint object ids to names through sysobjects.
                        command.CommandText = @"SELECT name FROM sysobjects
                                            WHERE id 
                                            IN
                                            (
                                                SELECT constraint_object_id FROM sys.foreign_key_columns WHERE parent_object_id=OBJECT_ID(@dbTable)
                                                AND parent_column_id = 
                                                (
                                                      SELECT colid FROM syscolumns (NOLOCK) WHERE id=object_id(@dbTable) AND name=@columnName
                                                )
                                            )";

                        command.Parameters.AddWithValue("@dbTable", tableName);
                        command.Parameters.AddWithValue("@columnName", columnName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    ReferentialConstraint constraint = new ReferentialConstraint();
                                    constraint.ConstraintName = reader.GetString(0);
                                    // Because the constraints are declared on tableName, the
                                    // argument itself is recorded as the foreign key table. Only
                                    // the name and this table are filled in, with no columns and
                                    // no rules.
                                    constraint.ForeignKeyTable = tableName;
                                    constraints.Add(constraint);
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(ex.Message, ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return constraints;
        }

        /// <summary>
        /// Finds foreign keys in any table that reference the given column of tableName. Here
        /// columnId is a syscolumns colid as returned by ColumnId. Each result carries the
        /// constraint name and the referencing table.
        /// </summary>
        public Collection<ReferentialConstraint> ColumnForeignKeys(string tableName, int columnId)
        {
            log.DebugFormat("Retrieving column foreign keys for column: {0} in table: {1}", columnId, tableName);

            Collection<ReferentialConstraint> constraints = new Collection<ReferentialConstraint>();

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // sysforeignkeys holds one row per column pair of a foreign key. In that
                        // table, rkeyid/rkey identify the referenced table and column, and fkeyid
                        // identifies the referencing table. The two sysobjects joins turn constid
                        // into the constraint name and fkeyid into the referencing table name.
                        command.CommandText = @"SELECT sysobjects.name, FKT.name FROM sysforeignkeys
                                        INNER JOIN sysobjects ON sysobjects.id = sysforeignkeys.constid
                                        INNER JOIN sysobjects FKT ON FKT.id = sysforeignkeys.fkeyid
                                        WHERE rkeyid = Object_id(@tableName) AND rkey = @columnId";

                        command.Parameters.AddWithValue("@tableName", tableName);
                        command.Parameters.AddWithValue("@columnId", columnId);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    ReferentialConstraint constraint = new ReferentialConstraint();
                                    constraint.ConstraintName = reader[0].ToString();
                                    // Column 1 is the FKT alias, so the referencing table goes
                                    // into ForeignKeyTable, not tableName.
                                    constraint.ForeignKeyTable = reader[1].ToString();
                                    constraints.Add(constraint);
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("FK's for column: {0} in table: {1}", columnId, tableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return constraints;
        }

        /// <summary>
        /// Lists the foreign keys whose referenced unique constraint is the given primary key,
        /// within the catalog held in DbName. Each result gets the primary key's columns, the
        /// referencing columns, and both table names.
        /// </summary>
        public Collection<ReferentialConstraint> ConstraintForeignKeys(string tableName, UniqueKeyConstraint primaryKey)
        {
            log.DebugFormat("Retrieving foreign keys referenced by primary key: {0} in table: {1}", primaryKey.ConstraintName, tableName);

            Collection<ReferentialConstraint> constraints = new Collection<ReferentialConstraint>();

            // If constraint doesn't exist just return the empty list
            if (String.IsNullOrEmpty(primaryKey.ConstraintName))
                return constraints;

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // REFERENTIAL_CONSTRAINTS has one row per foreign key, with
                        // UNIQUE_CONSTRAINT_NAME naming the key it points at, so matching that
                        // column against the primary key name finds every referencing foreign key.
                        command.CommandText = @"SELECT * FROM information_schema.REFERENTIAL_CONSTRAINTS
                                        WHERE UNIQUE_CONSTRAINT_NAME = @constraintName AND CONSTRAINT_CATALOG = @dbName";

                        command.Parameters.AddWithValue("@constraintName", primaryKey.ConstraintName);
                        command.Parameters.AddWithValue("@dbName", this.DbName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    ReferentialConstraint constraint = new ReferentialConstraint();
                                    constraint.ConstraintName = reader["CONSTRAINT_NAME"].ToString();

                                    // The referenced columns are copied from the supplied primary
                                    // key object rather than read from the database, in the same
                                    // order as primaryKey.Columns.
                                    for (int j = 0; j < primaryKey.Columns.Count; j++)
                                        constraint.PrimaryColumns.AddColumn(primaryKey.Columns.Column(j).ColumnName);

                                    try
                                    {
                                        // A second connection is needed because the outer reader
                                        // is still open on the first one. SqlClient does not allow
                                        // another command on a connection with an open reader
                                        // unless MARS is enabled in the connection string.
                                        using (SqlConnection readerConnection = GetConnection())
                                        {
                                            readerConnection.Open();

                                            try
                                            {
                                                using (SqlCommand secondCommand = readerConnection.CreateCommand())
                                                {
                                                    secondCommand.CommandText = @"SELECT * FROM information_schema.TABLE_CONSTRAINTS TC
                                                            INNER JOIN information_schema.CONSTRAINT_COLUMN_USAGE CCU
                                                            ON CCU.CONSTRAINT_NAME = TC.CONSTRAINT_NAME
                                                            WHERE TC.CONSTRAINT_NAME = @constraintName
                                                            AND TC.CONSTRAINT_CATALOG = @dbName";

                                                    secondCommand.Parameters.AddWithValue("@constraintName", constraint.ConstraintName);
                                                    secondCommand.Parameters.AddWithValue("@dbName", this.DbName);

                                                    using (DbDataReader secondReader = secondCommand.ExecuteReader())
                                                    {
                                                        while (secondReader.Read())
                                                        {
                                                            // There is one row per referencing column. Each row
                                                            // appends its column name and sets the same two
                                                            // table names again, so after the loop the values
                                                            // are those of the last row, which all belong to
                                                            // this one constraint.
                                                            constraint.ForeignColumns.AddColumn(secondReader["COLUMN_NAME"].ToString());
                                                            constraint.PrimaryKeyTable = tableName;
                                                            constraint.ForeignKeyTable = secondReader["TABLE_NAME"].ToString();
                                                        }
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                readerConnection.Close();
                                            }
                                        }
                                    }
                                    catch (SqlException ex)
                                    {
                                        log.Error(String.Format("[Inner] FK's referencing PK: {0} in table: {1}", primaryKey.ConstraintName, tableName), ex);
                                        throw;
                                    }

                                    // The constraint is added only after its inner lookup
                                    // completes. An inner SqlException propagates out of the outer
                                    // loop, so a partially built constraint is never returned.
                                    constraints.Add(constraint);
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("[Outer] FK's referencing PK: {0} in table: {1}", primaryKey.ConstraintName, tableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return constraints;
        }

        /// <summary>
        /// Drop the live column constraint
        /// </summary>
        /// <param name="column">Database column</param>
        /// <param name="defaultOnly">Only default constraints</param>
        /// <returns></returns>
        public Collection<string> DropLiveColumnConstraints(DbColumn column, bool defaultOnly)
        {
            log.DebugFormat("Dropping live column constraints for column: {0}", column.ColumnName);

            Collection<string> constraints = new Collection<string>();

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // Select all column constraints
                        command.CommandText = @"SELECT * FROM sysobjects WHERE id IN
                                            (SELECT constid FROM sysconstraints WHERE colid IN
                                                (SELECT colid FROM syscolumns WHERE id = Object_Id(@tableName) AND Name = @columnName)
                                            AND id = Object_Id(@tableName2))";

                        // The table name is bound twice under two parameter names because the
                        // query text refers to it twice. One binding filters syscolumns to find
                        // the colid, and the other limits sysconstraints to this table, since the
                        // same colid exists in other tables.
                        command.Parameters.AddWithValue("@tableName", column.ParentTable);
                        command.Parameters.AddWithValue("@columnName", column.ColumnName);
                        command.Parameters.AddWithValue("@tableName2", column.ParentTable);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string name = reader["name"].ToString();

                                    // Add all constraints to collection
                                    bool add = true;
                                    // sysobjects.xtype is a padded char(2), so a default
                                    // constraint reads "D " and needs Trim to compare equal to
                                    // "D". When defaultOnly is false every constraint tied to the
                                    // column is kept, such as primary key, unique, foreign key and
                                    // check constraints.
                                    if (defaultOnly)
                                        add = reader["xtype"].ToString().Trim() == "D";

                                    // If default only is specified only add constraints that are default else add all
                                    if (add)
                                        constraints.Add(name);
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("Dropping constraints for column: {0}", column.ColumnName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return constraints;
        }

        /// <summary>
        /// Returns the names of check constraints on tableName that are not bound to any single
        /// column. Constraints defined inline on a column are not listed here.
        /// </summary>
        public Collection<string> DropLiveTableCheckConstraints(string tableName)
        {
            log.DebugFormat("Dropping live table check constraints for table: {0}", tableName);

            Collection<string> constraints = new Collection<string>();

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // In sysconstraints, ColId 0 marks a table-level constraint, and xtype 'C'
                        // in sysobjects marks a check constraint. For example, a CHECK (StartDate
                        // < EndDate) declared at table level is listed, while a CHECK written
                        // after one column's definition has a non-zero ColId and is left out.
                        command.CommandText = @"SELECT sysobjects.name FROM sysconstraints
                                        INNER JOIN sysobjects ON sysobjects.id = sysconstraints.constid
                                        WHERE ColId = 0 AND sysobjects.xtype = 'C' AND sysconstraints.id = Object_Id(@tableName)";

                        command.Parameters.AddWithValue("@tableName", tableName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                    constraints.Add(reader["name"].ToString());
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("Dropping check constraints for table: {0}", tableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return constraints;
        }

        /// <summary>
        /// Finds the indexs that a column belongs too
        /// </summary>
        /// <param name="table">Database table</param>
        /// <param name="column">Database column</param>
        /// <param name="indexes">Returns indexes collection</param>
        /// <param name="constraints">Returns unique key constraints collection</param>
        public void ColumnIndexes(DbTable table, DbColumn column, ref Collection<string> indexes, ref Collection<string> constraints)
        {
            log.DebugFormat("ColumnIndexes for column: {0} in table: {1}", column.ColumnName, table.TableName);

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // One row is produced per index that contains the column. The query
                        // excludes hypothetical indexes, auto-created statistics, and the table's
                        // primary key index. It also returns nothing at all when the column is an
                        // identity column, because the ColumnProperty filter applies to the
                        // column, not the index. The IsUnique value is selected but classification
                        // is decided separately below.
                        command.CommandText = @"SELECT i.name AS IndexName, c.name, IndexProperty(i.id, i.name, 'IsUnique') AS IsUnique
                                        FROM sysobjects o
                                        JOIN syscolumns c ON o.id = c.id
                                        JOIN sysindexes i ON o.id = i.id
                                        JOIN sysindexkeys ik ON i.id = ik.id AND i.indid = ik.indid AND ik.colid = c.colid
                                        WHERE indexproperty(i.id, i.name, 'IsHypothetical') = 0
                                        AND indexproperty(i.id, i.name, 'IsStatistics') = 0
                                        AND o.name = @tableName
                                        AND c.name = @columnName
                                        AND i.name NOT IN
                                            (SELECT name FROM sysobjects WHERE xtype='PK' AND parent_obj = Object_Id(@tableName1))
                                        AND ColumnProperty(o.id, c.name, 'IsIdentity') = 0
                                        ORDER BY i.name, ik.keyno";

                        // Tables are matched by sysobjects.name with no schema, while the primary
                        // key subquery uses Object_Id. The same name is therefore bound twice
                        // under separate parameters.
                        command.Parameters.AddWithValue("@tableName", table.TableName);
                        command.Parameters.AddWithValue("@columnName", column.ColumnName);
                        command.Parameters.AddWithValue("@tableName1", table.TableName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string indexName = reader["IndexName"].ToString();

                                    bool isIndex = true;

                                    // The IsUniqueKeyConstraint call opens its own connection for
                                    // each row while this reader is still open on the first
                                    // connection. A column in three indexes therefore costs three
                                    // extra round trips.
                                    if (IsUniqueKeyConstraint(indexName))
                                        isIndex = false;

                                    // Results are appended to the caller's collections, so both
                                    // must be non-null, and their existing contents are kept. Each
                                    // name goes to exactly one list: names whose sysobjects xtype
                                    // is UQ go to constraints, and every other name goes to
                                    // indexes.
                                    if (isIndex)
                                        indexes.Add(indexName);
                                    else
                                        constraints.Add(indexName);
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("ColumnIndexes for column: {0} in table: {1}", column.ColumnName, table.TableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// The answer is true only when a sysobjects row with this name has xtype UQ, meaning a
        /// unique key constraint. A plain unique index has no sysobjects row of that type, so it
        /// returns false.
        /// </summary>
        public bool IsUniqueKeyConstraint(string indexName)
        {
            log.DebugFormat("IsUniqueKeyConstraint? : {0}", indexName);

            bool result = false;

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"SELECT xtype FROM sysobjects WHERE name = @indexName";

                        command.Parameters.AddWithValue("@indexName", indexName);

                        try
                        {
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                // Only the first matching row is checked, and names are matched
                                // across the whole database regardless of table. If no object has
                                // this name, the result stays false.
                                if (reader.Read())
                                    result = reader["xtype"].ToString().Equals("UQ");
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("IsUniqueKeyConstraint for index: {0}", indexName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return result;
        }

        public bool IndexExists(string indexName)
        {
            log.DebugFormat("IndexExists? : {0}", indexName);

            bool exists = false;

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // The count covers sysindexes rows with this name in any table, including
                        // statistics entries stored there. A name used by any table therefore
                        // reports true.
                        command.CommandText = @"SELECT COUNT(*) AS NoIndex FROM sysindexes WHERE name = @indexName";

                        command.Parameters.AddWithValue("@indexName", indexName);

                        try
                        {
                            exists = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture) > 0;
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("IndexExists for index: {0}", indexName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return exists;
        }

        public int RecordCount(string tableName)
        {
            log.DebugFormat("Record count in table: {0}", tableName);

            int count = 0;

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // The name is wrapped in square brackets and each ']' is doubled, so "a]b"
                        // becomes [a]]b]. A null name becomes [], and the whole argument is
                        // treated as one identifier, so "dbo.Orders" becomes [dbo.Orders] and is
                        // not split into schema and table.
                        command.CommandText = string.Format("SELECT COUNT(*) AS rCount FROM [{0}]", (tableName ?? string.Empty).Replace("]", "]]"));

                        try
                        {
                            count = Convert.ToInt32(command.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("Record count for table: {0}", tableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return count;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the DbName property
        /// </summary>
        public string DbName
        {
            // Apart from ConnectionString, this is the only mutable value shared across calls. The
            // INFORMATION_SCHEMA queries read it at execution time, so changing it between Import
            // and a later call changes which catalog those calls search.
            get { return this.m_dbName; }
            set { this.m_dbName = value; }
        }

        /// <summary>
        /// Connection string
        /// </summary>
        public string ConnectionString
        {
            get { return m_connectionString; }
            set { m_connectionString = value; }
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Collect all column information based on the query
        /// </summary>
        /// <param name="table">Database table</param>
        private void ImportQuery(DbTable table)
        {
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // This returns one row per column in colid order. The derived table si
                        // lists the columns of the table's primary key index, so PK is that
                        // column's colid (0 when not in the key), CL is the primary key index id,
                        // and KeyNo is the column's position in the key. The syscomments joins
                        // supply the default's text via cdefault and the computed expression via
                        // colid. The NOT LIKE '%sys%' filter drops type names such as sysname,
                        // which shares its xtype with nvarchar and would otherwise give the column
                        // a second row.
                        command.CommandText = @"SELECT 
                                            syscolumns.name AS columnname,
                                            systypes.name AS datatype,
                                            syscolumns.length,
                                            syscolumns.isnullable,
                                            PK=ISNULL(si.colid,0),
                                            CL=ISNULL(si.indid,0),
                                            ColumnProperty(sysobjects.id, syscolumns.name, 'IsIdentity') AS IsIdentity,
                                            syscomments.text AS DefaultValue,
                                            syscolumns.prec,
                                            syscolumns.scale,
                                            syscolumns.xtype,
                                            si.KeyNo AS KeyNo,
                                            syscolumns.iscomputed,
                                            s2.text AS ComputedValue,
                                            syscolumns.Collation
                                        FROM sysobjects
                                        INNER JOIN syscolumns 
                                            ON sysobjects.id = syscolumns.id
                                        INNER JOIN systypes 
                                            ON syscolumns.xtype = systypes.xtype
                                        LEFT JOIN syscomments 
                                            ON syscolumns.cdefault = syscomments.id
                                        LEFT JOIN syscomments s2 
                                            ON syscolumns.id = s2.id AND syscolumns.colid = s2.number
                                        LEFT OUTER JOIN
                                                (SELECT si.id, sk.colid, si.indid, sk.KeyNo 
                                                FROM sysindexes si
                                                JOIN sysobjects so 
                                                    ON so.id = object_id(si.name) AND so.xtype = 'PK'
                                                JOIN sysindexkeys sk 
                                                    ON sk.id = si.id AND sk.indid = si.indid) AS si
                                            ON si.id = syscolumns.id AND si.colId = syscolumns.colid
                                        WHERE sysobjects.name = @DbTable AND systypes.name NOT LIKE '%sys%'
                                        ORDER BY syscolumns.colid";

                        command.Parameters.AddWithValue("@DbTable", table.TableName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Add column
                                    DbColumn column = table.Columns.AddColumn();

                                    // Retrieve property information
                                    column.OrdinalPosition = table.Columns.Count;
                                    // The ordinal assigned just above is Columns.Count taken after
                                    // AddColumn, so positions are 1-based: the first row gets 1,
                                    // the second 2, and so on, following the colid order of the
                                    // query.
                                    column.ParentTable = table.TableName;
                                    column.ColumnName = reader["columnname"].ToString();

                                    if (Convert.ToInt32(reader["IsComputed"]) == 1)
                                        column.IsComputed = true;
                                    else
                                        column.IsComputed = false;

                                    // A NULL ComputedValue becomes an empty string through
                                    // DBNull.ToString, so non-computed columns get "" here.
                                    column.ComputedText = reader["ComputedValue"].ToString();

                                    // A non-null default text means the column has a bound
                                    // default. The raw text from syscomments is stored as it
                                    // appears there, including any parentheses.
                                    if (!reader["DefaultValue"].Equals(DBNull.Value))
                                    {
                                        column.HasForcedDefault = true;
                                        column.ColumnDefault = reader["DefaultValue"].ToString();
                                    }
                                    else
                                    {
                                        column.HasForcedDefault = false;
                                        column.ColumnDefault = string.Empty;
                                    }

                                    if (Convert.ToInt32(reader["IsNullable"]) == 1)
                                        column.IsNullable = true;
                                    else
                                        column.IsNullable = false;

                                    if (Convert.ToInt32(reader["IsIdentity"]) == 1)
                                        column.IsIdentity = true;
                                    else
                                        column.IsIdentity = false;

                                    // Any non-zero PK value means the column's colid was found
                                    // among the primary key index keys.
                                    if (Convert.ToInt32(reader["PK"]) == 0)
                                        column.IsPrimaryKey = false;
                                    else
                                        column.IsPrimaryKey = true;

                                    // KeyNo is NULL for columns outside the primary key, in which
                                    // case KeyIndex is left at whatever value the column had after
                                    // AddColumn.
                                    if (!reader["KeyNo"].Equals(DBNull.Value))
                                        column.KeyIndex = Convert.ToInt32(reader["KeyNo"]);

                                    // In sysindexes, indid 1 is the clustered index. CL equal to 1
                                    // therefore means the primary key index this column belongs to
                                    // is clustered, while a non-clustered primary key has a higher
                                    // indid.
                                    if (Convert.ToInt32(reader["CL"]) == 1)
                                        column.IsClustered = true;
                                    else
                                        column.IsClustered = false;

                                    // The table-level flag is raised by the first clustered
                                    // primary key column seen and is never cleared here. Indexes
                                    // later fills the rest of PrimaryKey without touching this
                                    // flag.
                                    if (column.IsPrimaryKey && column.IsClustered)
                                        table.PrimaryKey.IsClustered = true;

                                    column.DataType = reader["datatype"].ToString();
                                    column.XType = Convert.ToInt32(reader["xtype"]);

                                    // syscolumns.length is in bytes. -1 marks a max type and is
                                    // stored as int.MaxValue. For types that IsMultiByteColumn
                                    // accepts, the byte length is halved to give characters: an
                                    // nvarchar(50) reports length 100 and is stored as 50.
                                    // DataType and XType are assigned just above because
                                    // IsMultiByteColumn may depend on them.
                                    int length = Convert.ToInt32(reader["length"]);
                                    if (length == -1)
                                        column.Length = int.MaxValue;
                                    else if (column.IsMultiByteColumn)
                                        column.Length = (int)Math.Round((length * 1.0) / 2.0);
                                    else
                                        column.Length = length;

                                    // Precision and scale are copied for every column that has
                                    // them, not only numeric types, so callers should read them in
                                    // light of DataType.
                                    if (!reader["prec"].Equals(DBNull.Value))
                                        column.NumericPrecision = Convert.ToInt32(reader["prec"]);

                                    if (!reader["scale"].Equals(DBNull.Value))
                                        column.NumericScale = Convert.ToInt32(reader["scale"]);

                                    // Collation is NULL for non-character columns, in which case
                                    // the column keeps whatever Collation it had when it was
                                    // created.
                                    if (!reader["collation"].Equals(DBNull.Value))
                                        column.Collation = reader["collation"].ToString();
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("ImportQuery for table: {0}", table.TableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Go from constraint names to import constraint object
        /// </summary>
        /// <param name="table">Database table object</param>
        private void ReferentialConstraints(DbTable table)
        {
            // This works in two passes. The first query creates each foreign key on the table and
            // collects its referencing columns in key order. After that connection closes,
            // ForeignConstraintInfo fills in the rules, the referenced table and the referenced
            // columns for each one.
            log.Debug("ReferentialConstraints");

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // There is one row per column of each foreign key declared on this table,
                        // restricted to the catalog in DbName. KEY_COLUMN_USAGE supplies
                        // ORDINAL_POSITION so that columns arrive in key order, for example
                        // (OrderId, LineNo) rather than alphabetical order.
                        command.CommandText = @"SELECT
                                            C.CONSTRAINT_NAME,
                                            CU.COLUMN_NAME,
                                            KU.ORDINAL_POSITION
                                        FROM 
                                            INFORMATION_SCHEMA.TABLE_CONSTRAINTS C
                                        INNER JOIN 
                                            INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE CU
                                            ON CU.CONSTRAINT_NAME = C.CONSTRAINT_NAME
                                        INNER JOIN 
                                            INFORMATION_SCHEMA.KEY_COLUMN_USAGE KU
                                            ON KU.COLUMN_NAME = CU.COLUMN_NAME AND KU.CONSTRAINT_NAME = C.CONSTRAINT_NAME
                                        WHERE 
                                            C.TABLE_NAME = @DbTable AND C.CONSTRAINT_CATALOG = @DbName AND C.CONSTRAINT_TYPE = 'FOREIGN KEY'
                                        ORDER BY 
                                            KU.ORDINAL_POSITION";

                        command.Parameters.AddWithValue("@DbTable", table.TableName);
                        command.Parameters.AddWithValue("@DbName", this.DbName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // AddReferentialConstraint is called once per row with the
                                    // constraint name. The foreign key table is always this table,
                                    // since the query selected constraints declared on it.
                                    ReferentialConstraint constraint = table.AddReferentialConstraint(reader["CONSTRAINT_NAME"].ToString());
                                    constraint.ForeignKeyTable = table.TableName;
                                    constraint.ForeignColumns.AddColumn(reader["COLUMN_NAME"].ToString());
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("ReferentialConstraints for table: {0}", table.TableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            // This pass runs after the first connection is closed, so each ForeignConstraintInfo
            // call opens its own connections without nesting inside an open reader.
            for (int i = 0; i < table.ReferentialConstraints.Count; i++)
            {
                ReferentialConstraint constraint = table.ReferentialConstraints[i];
                ForeignConstraintInfo(constraint);
            }
        }

        /// <summary>
        /// Maps the INFORMATION_SCHEMA UPDATE_RULE/DELETE_RULE text to DbConstraintRule. The
        /// comparison is exact and case-sensitive. Any text not matched, for example "RESTRICT" or
        /// an empty string, falls through to NoAction.
        /// </summary>
        private static DbConstraintRule ParseRule(string rule)
        {
            if (rule == "NO ACTION")
            {
                return DbConstraintRule.NoAction;
            }
            else if (rule == "CASCADE")
            {
                return DbConstraintRule.Cascade;
            }
            else if (rule == "SET NULL")
            {
                return DbConstraintRule.SetNull;
            }
            else if (rule == "SET DEFAULT")
            {
                return DbConstraintRule.SetDefault;
            }

            return DbConstraintRule.NoAction;
        }

        /// <summary>
        /// Completes a foreign key already named on the table. It reads the update and delete
        /// rules, then follows UNIQUE_CONSTRAINT_NAME to the referenced key and appends that key's
        /// columns and table. If the constraint is not found in the DbName catalog, the object is
        /// left unchanged.
        /// </summary>
        private void ForeignConstraintInfo(ReferentialConstraint constraint)
        {
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS
                                    WHERE CONSTRAINT_NAME = @ConstraintName AND CONSTRAINT_CATALOG = @DbName";

                        command.Parameters.AddWithValue("@ConstraintName", constraint.ConstraintName);
                        command.Parameters.AddWithValue("@DbName", this.DbName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                // Only the first row is used. REFERENTIAL_CONSTRAINTS has one row
                                // per constraint name within a catalog.
                                if (reader.Read())
                                {
                                    constraint.UpdateRule = ParseRule(reader["UPDATE_RULE"].ToString());
                                    constraint.DeleteRule = ParseRule(reader["DELETE_RULE"].ToString());

                                    // The referenced key's columns are read over a second
                                    // connection because the outer reader is still open on the
                                    // first.
                                    using (SqlConnection referenceConnection = GetConnection())
                                    {
                                        referenceConnection.Open();

                                        try
                                        {
                                            using (SqlCommand referenceCommand = referenceConnection.CreateCommand())
                                            {
                                                referenceCommand.CommandText = @"SELECT
                                                        C.TABLE_NAME,
                                                        CU.COLUMN_NAME,
                                                        KU.ORDINAL_POSITION
                                                    FROM 
                                                        INFORMATION_SCHEMA.TABLE_CONSTRAINTS C
                                                    INNER JOIN 
                                                        INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE CU
                                                        ON CU.CONSTRAINT_NAME = C.CONSTRAINT_NAME
                                                    INNER JOIN 
                                                        INFORMATION_SCHEMA.KEY_COLUMN_USAGE KU
                                                        ON KU.COLUMN_NAME = CU.COLUMN_NAME AND KU.CONSTRAINT_NAME = C.CONSTRAINT_NAME
                                                    WHERE 
                                                        C.CONSTRAINT_NAME = @ConstraintName AND C.CONSTRAINT_CATALOG = @DbName
                                                    ORDER BY 
                                                        KU.ORDINAL_POSITION";

                                                // The constraint name bound here is the referenced
                                                // primary or unique key, not the foreign key, so the
                                                // query returns that key's columns and owning table.
                                                referenceCommand.Parameters.AddWithValue("@ConstraintName", reader["UNIQUE_CONSTRAINT_NAME"].ToString());
                                                referenceCommand.Parameters.AddWithValue("@DbName", this.DbName);

                                                try
                                                {
                                                    using (DbDataReader referenceReader = referenceCommand.ExecuteReader())
                                                    {
                                                        while (referenceReader.Read())
                                                        {
                                                            // Columns are appended in ORDINAL_POSITION order, so
                                                            // the referenced columns line up position by
                                                            // position with the referencing columns gathered in
                                                            // ReferentialConstraints. PrimaryKeyTable is set on
                                                            // every row to the same owning table.
                                                            constraint.PrimaryColumns.AddColumn(referenceReader["COLUMN_NAME"].ToString());
                                                            constraint.PrimaryKeyTable = referenceReader["TABLE_NAME"].ToString();
                                                        }
                                                    }
                                                }
                                                catch (SqlException ex)
                                                {
                                                    log.Error(String.Format("[Inner] ForeignConstraintInfo for constraint: {0}", constraint.ConstraintName), ex);
                                                    throw;
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            referenceConnection.Close();
                                        }
                                    }
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("[Outer] ForeignConstraintInfo for constraint: {0}", constraint.ConstraintName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Query all check constraint metadata
        /// </summary>
        /// <param name="table">Database table</param>
        private void CheckConstraints(DbTable table)
        {
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // One row is produced per check constraint on the table in the DbName
                        // catalog. CHECK_CLAUSE is the stored expression text, and it covers
                        // column-level and table-level checks alike.
                        command.CommandText = @"SELECT TC.CONSTRAINT_NAME, CHECK_CLAUSE
                                        FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS TC
                                        INNER JOIN INFORMATION_SCHEMA.CHECK_CONSTRAINTS CC
                                        ON CC.CONSTRAINT_NAME = TC.CONSTRAINT_NAME
                                        WHERE TC.CONSTRAINT_CATALOG = @DbName AND TABLE_NAME = @DbTable AND CONSTRAINT_TYPE = 'CHECK'";

                        command.Parameters.AddWithValue("@DbTable", table.TableName);
                        command.Parameters.AddWithValue("@DbName", this.DbName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Each row creates a new check constraint on the table, so
                                    // calling Import twice on the same DbTable object is not
                                    // expected here; Import always builds a fresh table.
                                    DbCheckConstraint constraint = table.AddCheckConstraint(reader["CONSTRAINT_NAME"].ToString());
                                    constraint.CheckClause = reader["CHECK_CLAUSE"].ToString();
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("CheckConstraints for table: {0}", table.TableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Query all indexes
        /// </summary>
        /// <param name="table"></param>
        private void Indexes(DbTable table)
        {
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    // The inner catch passes over error 15009 from sp_helpindex, raised for a table
                    // that does not exist yet, which is left with no indexes. Other sp_helpindex
                    // errors, and errors from other sources such as the FillFactor lookups, are
                    // logged and rethrown by the outer catch.
                    try
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            // sp_helpindex returns index_name, index_description and index_keys
                            // for each index, including those behind primary key and unique
                            // constraints. Each row is sorted into one of three places in the
                            // model based on the description text.
                            command.CommandType = CommandType.StoredProcedure;
                            command.CommandText = "sp_helpindex";   // exec sp_helpindex 'table_name'

                            command.Parameters.AddWithValue("objName", table.TableName);

                            try
                            {
                                // Retrieve the index(s) table -> index_name, index_description and index_keys attribute
                                using (SqlDataReader reader = command.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        // Description: primary key or unique or blank
                                        // The reason is because you can't create unique and primary key indexes and therefore table constraints
                                        string indexName = reader["index_name"].ToString();
                                        string indexDesc = reader["index_description"].ToString();

                                        // The description is searched for "unique key" first, then
                                        // "primary key", and anything else is treated as a plain
                                        // index. A primary key's description contains "unique" but
                                        // not "unique key", so it reaches the second branch.
                                        UniqueKeyConstraint index = null;

                                        // Unique key
                                        if (indexDesc.IndexOf("unique key") != -1)
                                        {
                                            log.DebugFormat("{0} is a unique key of {1}", indexName, table.TableName);

                                            // Add to unique keys
                                            index = table.AddUniqueConstraint(indexName);
                                            // FillFactor opens a separate connection while the
                                            // sp_helpindex reader is still open, once for each
                                            // index row.
                                            index.FillFactor = FillFactor(indexName);

                                            // Get index keys - can contains one or two!
                                            index.Columns = ReadIndexKeys(reader["index_keys"].ToString());
                                        }
                                        // Primary key
                                        else if (indexDesc.IndexOf("primary key") != -1)
                                        {
                                            log.DebugFormat("{0} is a primary key of {1}", indexName, table.TableName);

                                            // Set primary key
                                            index = table.PrimaryKey;
                                            // The branch reuses the table's existing PrimaryKey
                                            // object instead of adding one, so its clustered flag
                                            // from ImportQuery is kept while the name, fill factor
                                            // and columns are filled here.
                                            index.ConstraintName = indexName;
                                            index.FillFactor = FillFactor(indexName);

                                            // Get index keys - can contains one or two!
                                            index.Columns = ReadIndexKeys(reader["index_keys"].ToString());

                                            // Check for a descending key and update the table object
                                            for (int j = 0; j < index.Columns.Count; j++)
                                            {
                                                // ReadIndexKeys marks keys written with "(-)" as
                                                // descending. The flag is copied onto the matching
                                                // table column, so descending primary key columns
                                                // show on the column list too. This relies on
                                                // ImportQuery having already added a column with
                                                // that name.
                                                DbColumn column = index.Columns.Column(j);

                                                // Negative ordinal 
                                                if (!column.IsAscending)
                                                    table.Columns.Extract(column.ColumnName).IsAscending = false;
                                            }
                                        }
                                        else
                                        {
                                            log.DebugFormat("{0} is an index of {1}", indexName, table.TableName);

                                            // Plain indexes, including unique indexes that are not
                                            // unique key constraints, become DbIndex entries.
                                            // Clustering and uniqueness for them come from the
                                            // description text rather than from sysindexes.
                                            DbIndex index2 = table.AddIndex(indexName);
                                            index2.FillFactor = FillFactor(indexName);

                                            // Get index descriptions details: non clustered / clustered and unique
                                            ReadIndexDescription(reader["index_description"].ToString(), index2);

                                            // Get index keys - can contain one or two!
                                            index2.Columns = ReadIndexKeys(reader["index_keys"].ToString());
                                        }
                                    }
                                }
                            }
                            catch (SqlException ex)
                            {
                                // 15009: the table does not exist yet, so it has no indexes.
                                if (ex.Number != 15009)
                                    throw;
                            }
                        }
                    }
                    finally
                    {
                        // The connection was opened before this try, so the finally closes it
                        // whether the index loop ends normally, ends after the ignored 15009
                        // error, or throws.
                        connection.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Any exception that gets this far is logged and rethrown, including those
                    // from FillFactor and the description parsing. The connection.Open call above
                    // sits outside this try, so an open failure is not logged here.
                    log.Error(String.Format("Indexes: {0}", table.TableName), ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Query extended properties
        /// </summary>
        /// <param name="table">Database table</param>
        private void ExtendedProperties(DbTable table)
        {
            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // fn_ListExtendedProperty lists properties on every column of the table in
                        // the dbo schema only. The filter keeps MS_Description and any property
                        // whose name does not start with MS_, dropping other built-in MS_
                        // properties.
                        command.CommandText = @"SELECT * FROM ::fn_ListExtendedProperty
                                        (NULL, 'user', 'dbo', 'table', @DbTable, 'column', NULL)
                                        WHERE NAME = 'MS_DESCRIPTION' OR NAME NOT LIKE 'MS_%'";

                        // A null table name is bound as an empty string, because AddWithValue with
                        // a null value would send no value for the parameter.
                        command.Parameters.AddWithValue("@DbTable", (object)table.TableName ?? string.Empty);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // objname holds the column name. A row whose lookup returns
                                    // null, such as a property on a column the import did not
                                    // capture, is skipped.
                                    DbColumn column = table.Columns.Extract(reader["objname"].ToString());

                                    // Assuming column exists within table
                                    if (column != null)
                                    {
                                        string key = reader["name"].ToString();

                                        // First remove and replace XProp (SQL 2005 / 2008 bug duplicate query)
                                        column.ClearExtendedProperty(key);
                                        // Clearing the key before adding means repeated rows for
                                        // the same property and column leave a single value, taken
                                        // from the last such row read.
                                        column.AddExtendedProperty(key, reader["value"].ToString());
                                    }
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("ExtendedProperties for table: {0}", table.TableName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Query the index fill factor
        /// </summary>
        /// <param name="indexName">Database index name</param>
        /// <returns>Returns the fill factor</returns>
        private int FillFactor(string indexName)
        {
            // Returns 0 when no sysindexes row has this name, the same value SQL Server reports
            // for an index created without an explicit fill factor.
            int fillFactor = 0;

            using (SqlConnection connection = GetConnection())
            {
                connection.Open();

                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // The lookup is by index name alone, across all tables, and only the first
                        // row read is used. If two tables have an index with the same name, the
                        // value may belong to the other table's index.
                        command.CommandText = @"SELECT OrigFillFactor FROM sysindexes WHERE name = @IndexName";

                        command.Parameters.AddWithValue("@IndexName", indexName);

                        try
                        {
                            using (DbDataReader reader = command.ExecuteReader())
                            {
                                if (reader.Read())
                                    fillFactor = Convert.ToInt32(reader["OrigFillFactor"]);
                            }
                        }
                        catch (SqlException ex)
                        {
                            log.Error(String.Format("FillFactor for index: {0}", indexName), ex);
                            throw;
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return fillFactor;
        }

        /// <summary>
        /// Read database index keys
        /// </summary>
        /// <param name="keys">Database index keys</param>
        /// <returns>Returns a database column collection of index keys</returns>
        private DbColumnList ReadIndexKeys(string keys)
        {
            // The input is sp_helpindex's index_keys text, which lists the key columns separated
            // by commas, with "(-)" after each descending column. The result has one column per
            // comma-separated part, in key order.
            DbColumnList result = new DbColumnList();

            // For example, "OrderId, LineNo(-)" splits into "OrderId" and " LineNo(-)". The first
            // part stays ascending with name OrderId, and the second becomes descending with name
            // LineNo.
            string[] keyArray = keys.Split(',');

            for (int i = 0; i < keyArray.Length; i++)
            {
                DbColumn column = result.AddColumn();
                string key = keyArray[i];

                // Any hyphen in the part marks it descending. Columns otherwise keep the
                // IsAscending value they had after AddColumn.
                if (key.IndexOf('-') != -1)
                    column.IsAscending = false;

                // The "(-)" marker is removed and the spaces left after the comma split are
                // trimmed, so the name matches the table column exactly for the later lookup in
                // Indexes.
                column.ColumnName = key.Replace("(-)", string.Empty).Trim();
            }

            return result;
        }

        /// <summary>
        /// Read database index description
        /// </summary>
        /// <param name="description">database index description</param>
        /// <param name="index">Database index</param>
        private void ReadIndexDescription(string description, DbIndex index)
        {
            // The input is sp_helpindex's index_description, a comma-separated list such as
            // "nonclustered, unique located on PRIMARY". Each part is lower-cased and trimmed,
            // then checked for clustering and uniqueness.
            string[] descArray = description.Split(',');

            for (int i = 0; i < descArray.Length; i++)
            {
                string s = descArray[i].ToLower().Trim();

                // "nonclustered" is tested first because it contains "clustered". Testing in the
                // other order would mark every non-clustered index as clustered.
                if (s.IndexOf("nonclustered") != -1)
                    index.IsClustered = false;
                else if (s.IndexOf("clustered") != -1)
                    index.IsClustered = true;

                // Uniqueness is only ever set to true here. A description without "unique" leaves
                // IsUnique at whatever value the DbIndex had when it was created.
                if (s.IndexOf("unique") != -1)
                    index.IsUnique = true;
            }
        }

        /// <summary>
        /// Return a typed connection object
        /// </summary>
        /// <returns>Return the SQL connection object</returns>
        private SqlConnection GetConnection()
        {
            // Returns a new, unopened connection on each call. The caller owns it and must open
            // and dispose it, as every method here does with using.
            return new SqlConnection(this.ConnectionString);
        }

        #endregion

    }
}
