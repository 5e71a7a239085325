/*
 * Reads the structure of one SQL Server table through the legacy system tables (sysobjects,
 * syscolumns, sysindexes, sysconstraints) and the INFORMATION_SCHEMA views, builds a DbTable from
 * it, and answers single lookups about columns, constraints, indexes and row counts. Import sets
 * the database name and then runs five private readers in a fixed order: columns first, then
 * foreign keys, check constraints, indexes and extended properties, because the later steps look
 * up columns the first step created. Every query opens its own SqlConnection from ConnectionString
 * and closes it afterwards. Where a lookup runs while a reader is still open, it uses a second
 * connection. The database name in m_dbName is shared state: Import writes it, and every query
 * filtered by catalog reads it through DbName.
 */
using System;
using System.Data.Common;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using System.Globalization;
using log4net;
using RENDALOR.Comparator.Core;
using RENDALOR.Comparator.Interfaces;
 
namespace RENDALOR.Comparator.Engines.MSSQL 
{
    /// <summary>
    /// Each public method is stateless apart from ConnectionString and DbName, so calls can come in
    /// any order once those two are set.
    /// </summary>
    public class MSSQLTableImporter : IDbTableImporter
    {
        /// <summary>
        /// One logger shared by all instances; SQL errors are logged with the method's context
        /// before they are rethrown.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MSSQLTableImporter));
    
        /// <summary>
        /// Catalog name used to filter INFORMATION_SCHEMA queries; empty after construction until
        /// Import or the DbName setter assigns it.
        /// </summary>
        private string m_dbName;
        private MSSQLGenerator m_generator;

		#region Constructors
	
		public MSSQLTableImporter(string connectionString) 
		{
            log.Debug("MSSQLTableImporter constructor");

            // Assigning ConnectionString to a DbConnectionStringBuilder parses it and throws
            // ArgumentException when it is malformed, so a bad string fails here instead of on the
            // first query; the builder itself is then discarded.
            DbConnectionStringBuilder constring = new DbConnectionStringBuilder();
            constring.ConnectionString = connectionString;
            this.ConnectionString = connectionString;
            // No database is known yet, so ConstraintForeignKeys and the private catalog-filtered
            // readers need Import or DbName to run first.
            m_dbName = string.Empty;

            m_generator = new MSSQLGenerator();
		}
		
		#endregion Constructors
	
        #region IDbTableImporter Members
 
        /// <summary>
        /// Builds a new DbTable on every call, so nothing is merged with earlier imports. A null
        /// tableName fails at Trim before any query runs. The catalog-filtered queries use the
        /// trimmed name, while the log lines show the name as passed in.
        /// </summary>
        public DbTable Import(string tableName, string databaseName, string collation)
        {
            log.DebugFormat("Start import for table: {0} in database: {1} with collation {2}", tableName, databaseName, collation);

            DbTable table = new DbTable();
            table.Collation = collation;
            // Stored on the instance, so the catalog stays in effect for later calls such as
            // ConstraintForeignKeys until another Import or a DbName assignment changes it.
            m_dbName = databaseName;
            table.TableName = tableName.Trim();

            // Read table columns
            this.ImportQuery(table);

            // Read referential constraints
            this.ReferentialConstraints(table);

            // Read check constraints
            this.CheckConstraints(table);

            //Read Indexes
            this.Indexes(table);
                                       			
            // Read Extended properties.
            this.ExtendedProperties(table);
	
            // Runs only when all five readers have finished, because each reader rethrows its
            // SqlException; an exception leaves no partly built table with the caller.
            log.DebugFormat("End import of table: {0}", tableName);

			return table;			
		}
  
        /// <summary>
        /// Returns the column's colid from syscolumns. Object_Id gives NULL for an unknown table,
        /// so no row matches; ExecuteScalar then returns null and Convert.ToInt32(null) yields 0.
        /// An unknown table or column therefore returns 0 and does not throw.
        /// </summary>
        public int ColumnId(string tableName, string columnName)
        {
            log.DebugFormat("Retrieve column id for column: {0} in table: {1}", columnName, tableName);
            int columnId = 0;
            using (SqlConnection dbConn = GetConnection())
            {
                // The same shape recurs in every query method: open, run the query inside a try
                // that logs and rethrows SqlException unchanged, and close in finally so the
                // connection is released even on failure.
                dbConn.Open();
        		try
        		{
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT colid FROM syscolumns WHERE Id = Object_Id(@tableName) AND Name = @columnName";
                        cmd.Parameters.AddWithValue("@tableName", tableName);
                        cmd.Parameters.AddWithValue("@columnName", columnName);
                        try
                        {
                            columnId = Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("ColumnId for column: {0} in table: {1}", columnName, tableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return columnId;
        }

        /// <summary>
        /// Lists the foreign keys that point at one column of tableName. rkeyid and rkey identify
        /// the referenced table and column number, constid names the constraint, and fkeyid names
        /// the table holding the foreign key. Only ConstraintName and ForeignKeyTable are filled;
        /// the columns and rules of each ReferentialConstraint keep their defaults.
        /// </summary>
        public Collection<ReferentialConstraint> ColumnForeignKeys(string tableName, int columnId)
        {
            log.DebugFormat("Retrieving column foreign keys for column: {0} in table: {1}", columnId.ToString(), tableName);
            // An empty collection comes back when no foreign key references the column, or when
            // Object_Id finds no such table.
            Collection<ReferentialConstraint> constraintList = new Collection< ReferentialConstraint>();
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
        		try
        		{
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT sysobjects.name, FKT.name FROM sysforeignkeys
                                        INNER JOIN sysobjects ON sysobjects.id = sysforeignkeys.constid
                                        INNER JOIN sysobjects FKT ON FKT.id = sysforeignkeys.fkeyid
                                        WHERE rkeyid = Object_id(@tableName) AND rkey = @columnId";
                        cmd.Parameters.AddWithValue("@tableName", tableName);
                        cmd.Parameters.AddWithValue("@columnId", columnId);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    ReferentialConstraint constraint = new ReferentialConstraint();
                                    constraint.ConstraintName = reader[0].ToString();
                                    constraint.ForeignKeyTable = reader[1].ToString();
                                    constraintList.Add(constraint);
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("FK's for column: {0} in table: {1}", columnId.ToString(), tableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return constraintList;
        }

        /// <summary>
        /// Finds every foreign key in catalog DbName whose UNIQUE_CONSTRAINT_NAME is the given
        /// key's name, and fills the columns and table on both sides. The result depends on DbName,
        /// so call it after Import or after setting DbName.
        /// </summary>
        public Collection<ReferentialConstraint> ConstraintForeignKeys(string tableName, UniqueKeyConstraint primaryKey)
        {
            log.DebugFormat("Retrieving foreign keys referenced by primary key: {0} in table: {1}", primaryKey.ConstraintName, tableName);            
            Collection<ReferentialConstraint> constraintList = new Collection<ReferentialConstraint>();
            // A key without a name cannot be matched, so the method returns at once without
            // opening a connection.
            if (string.IsNullOrEmpty(primaryKey.ConstraintName)) return constraintList;
            using ( SqlConnection refCon = GetConnection())
            {
                refCon.Open();
        		try
        		{
                    using (SqlCommand refCmd = refCon.CreateCommand())
                    {
                        refCmd.CommandText  = 
                            @"SELECT * FROM information_schema.REFERENTIAL_CONSTRAINTS
                                        WHERE UNIQUE_CONSTRAINT_NAME = @constraintName AND CONSTRAINT_CATALOG = @dbName";
                        refCmd.Parameters.AddWithValue("@constraintName", primaryKey.ConstraintName);
                        refCmd.Parameters.AddWithValue("@dbName", DbName);
                        
                        try
                        {
                            using (DbDataReader refReader = refCmd.ExecuteReader())
                            {
                                while (refReader.Read())
                                {
                                    ReferentialConstraint refConstraint = new ReferentialConstraint();
                                    refConstraint.ConstraintName = refReader["CONSTRAINT_NAME"].ToString();

                                    // The referenced side is copied from primaryKey in its own
                                    // column order and is not read from the database, so
                                    // PrimaryColumns is the same for every foreign key found.
                                    for (int i = 0; i < primaryKey.Columns.Count; i++)
                                        refConstraint.PrimaryColumns.AddColumn(primaryKey.Columns.Column(i).ColumnName);

                                    try
        		                    {                        
                                        // A second connection is needed because refReader is still
                                        // open on refCon, and a connection without multiple active
                                        // result sets allows only one open reader.
                                        using (SqlConnection refCon1 = GetConnection())
                                        {
                                            refCon1.Open();
                                            try
                                            {
                                                using (SqlCommand refCmd1 = refCon1.CreateCommand())
                                                {
                                                    // Returns one row per column the foreign key uses.
                                                    // There is no ORDER BY, so ForeignColumns keeps the
                                                    // row order the server returns.
                                                    refCmd1.CommandText = 
                                                        @"SELECT * FROM information_schema.TABLE_CONSTRAINTS TC
                                                            INNER JOIN information_schema.CONSTRAINT_COLUMN_USAGE CCU
                                                            ON CCU.CONSTRAINT_NAME = TC.CONSTRAINT_NAME
                                                            WHERE TC.CONSTRAINT_NAME = @constraintName
                                                            AND TC.CONSTRAINT_CATALOG = @dbName";                        
                                                    refCmd1.Parameters.AddWithValue("@constraintName", refConstraint.ConstraintName);                                                
                                                    refCmd1.Parameters.AddWithValue("@dbName", DbName);

                                                    using (DbDataReader refReader1 = refCmd1.ExecuteReader())
                                                    {
                                                        while (refReader1.Read())
                                                        {
                                                            refConstraint.ForeignColumns.AddColumn(refReader1["COLUMN_NAME"].ToString());
                                                            // The table names are written again on each row,
                                                            // with the same values. If the inner query returns
                                                            // no rows, both names and ForeignColumns stay unset,
                                                            // yet the constraint is still added at the end of
                                                            // the loop.
                                                            refConstraint.PrimaryKeyTable = tableName;
                                                            refConstraint.ForeignKeyTable = refReader1["TABLE_NAME"].ToString();
                                                        }
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                refCon1.Close();
                                            }
                                        }
		                            }
									catch (SqlException sqlEx)
									{
										// This rethrow happens inside the outer try, so the same
										// SqlException is also logged again under the [Outer]
										// prefix before it reaches the caller.
										log.Error(string.Format("[Inner] FK's referencing PK: {0} in table: {1}", primaryKey.ConstraintName, tableName), sqlEx);
										throw;
									}
									constraintList.Add(refConstraint);
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("[Outer] FK's referencing PK: {0} in table: {1}", primaryKey.ConstraintName, tableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    refCon.Close();
                }
            }
            return constraintList;
        }

        /// <summary>
        /// Only reads: it returns the names of the constraints bound to one column and runs no DROP
        /// statement. The nested query takes the column's colid within ParentTable, finds the
        /// constraint ids that sysconstraints ties to that colid on the same table, and returns
        /// their sysobjects rows.
        /// </summary>
        public Collection<string> DropLiveColumnConstraints(DbColumn column, bool defaultOnly)
        {
            log.DebugFormat("Dropping live column constraints for column: {0}",column.ColumnName);
        
            Collection<string> constraintNames = new Collection<string>();

            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();

                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        //Retrieve constraint id
                        cmd.CommandText = @"SELECT * FROM sysobjects WHERE id IN
                                            (SELECT constid FROM sysconstraints WHERE colid IN
                                                (SELECT colid FROM syscolumns WHERE id = Object_Id(@tableName) AND Name = @columnName)
                                            AND id = Object_Id(@tableName2))";
                        // @tableName and @tableName2 carry the same value and resolve through
                        // Object_Id, so ParentTable may include a schema prefix.
                        cmd.Parameters.AddWithValue("@tableName", column.ParentTable);
                        cmd.Parameters.AddWithValue("@columnName", column.ColumnName);
                        cmd.Parameters.AddWithValue("@tableName2", column.ParentTable);
                        try
                        {
                            using (DbDataReader dbReader = cmd.ExecuteReader())
                            {
                                while (dbReader.Read())
                                {
                                    string constraintName = dbReader["name"].ToString();
                                    bool dropConstraint = true;
                                    // xtype is a fixed two-character field, so a default
                                    // constraint reads as "D " and must be trimmed to compare
                                    // equal to "D". With defaultOnly false, every constraint on
                                    // the column is kept, including check, foreign key, primary
                                    // key and unique constraints.
                                    if (defaultOnly) dropConstraint = ( dbReader["xtype"].ToString().Trim() == "D");
                                    if (dropConstraint) constraintNames.Add(constraintName);
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("Dropping constraints for column: {0}", column.ColumnName), sqlEx);
							throw;
						}

                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return constraintNames;
        }

        /// <summary>
        /// Returns the names of the table-level check constraints without dropping them. In
        /// sysconstraints, colid 0 marks a constraint on the table as a whole, so check constraints
        /// bound to a single column are left out.
        /// </summary>
        public Collection<string> DropLiveTableCheckConstraints(string tableName)
        {
            log.DebugFormat("Dropping live table check constraints for table: {0}", tableName);

            Collection<string> constraintNames = new Collection<string>();

            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();

                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        //Retrieve constraint id
                        cmd.CommandText = @"SELECT sysobjects.name FROM sysconstraints
                                        INNER JOIN sysobjects ON sysobjects.id = sysconstraints.constid
                                        WHERE ColId = 0 AND sysobjects.xtype = 'C' AND sysconstraints.id = Object_Id(@tableName)";
                        cmd.Parameters.AddWithValue("@tableName", tableName);
                        try
                        {
                            using (DbDataReader dbReader = cmd.ExecuteReader())
                            {
                                while (dbReader.Read()) constraintNames.Add(dbReader["name"].ToString());
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("Dropping check constraints for table: {0}", tableName), sqlEx);
							throw;
						}

                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return constraintNames;
        }

        /// <summary>
        /// Appends to the caller's two collections and never clears them, so the names add to
        /// whatever the lists already hold. Each index that contains the column adds one row. The
        /// query leaves out hypothetical indexes, statistics entries, the table's primary key
        /// index, and any identity column, which returns no rows at all.
        /// </summary>
        public void ColumnIndexes(DbTable table, DbColumn column, ref Collection<string> indexes, ref Collection<string> constraints)
        {
            log.DebugFormat("ColumnIndexes for column: {0} in table: {1}", column.ColumnName, table.TableName);

            using (SqlConnection dbConn = this.GetConnection())
            {
                dbConn.Open();

                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT i.name AS IndexName, c.name, IndexProperty(i.id, i.name, 'IsUnique') AS IsUnique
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
                        cmd.Parameters.AddWithValue("@tableName", table.TableName);
                        cmd.Parameters.AddWithValue("@columnName", column.ColumnName);
                        cmd.Parameters.AddWithValue("@tableName1", table.TableName);
                        try
                        {
                            using ( DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string indexName = reader["IndexName"].ToString();
                                    bool isIndex = true;
                                    // Opens a separate connection for each row while this reader
                                    // is open. For example, a column in unique constraint UQ_A and
                                    // plain index IX_B sends UQ_A to constraints and IX_B to
                                    // indexes.
                                    if (IsUniqueKeyConstraint(indexName)) isIndex = false;
                                    if (isIndex) indexes.Add(indexName);
                                    else constraints.Add(indexName);
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("ColumnIndexes for column: {0} in table: {1}", column.ColumnName, table.TableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Looks the name up in sysobjects with no table or schema filter and reads only the first
        /// row. A name with no row, which is the case for a plain index, returns false. xtype is
        /// compared exactly with "UQ", which fills both characters of the field, so no trimming is
        /// needed here.
        /// </summary>
        public bool IsUniqueKeyConstraint(string indexName)
        {
            log.DebugFormat("IsUniqueKeyConstraint? : {0}", indexName);
            bool isUnique = false;

            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();

                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT xtype FROM sysobjects WHERE name = @indexName";
                        cmd.Parameters.AddWithValue("@indexName", indexName);
                        try
                        {
                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read()) isUnique = reader["xtype"].ToString().Equals("UQ");
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("IsUniqueKeyConstraint for index: {0}", indexName), sqlEx);
							throw;
						}

                    }
                }
                finally
                {
                    dbConn.Close();
                }

                // Returns inside the using block, after finally has closed the connection and
                // before it is disposed.
                return isUnique;
            }
        }

        /// <summary>
        /// Counts sysindexes rows with that name across all tables, so an index of that name on any
        /// table makes this true.
        /// </summary>
        public bool IndexExists(string indexName)
        {
            log.DebugFormat("IndexExists? : {0}", indexName);
            bool exists = false;

            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT COUNT(*) AS NoIndex FROM sysindexes WHERE name = @indexName";
                        cmd.Parameters.AddWithValue("@indexName", indexName);
                        try
                        {
                            exists = (Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture) > 0);
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("IndexExists for index: {0}", indexName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
                return exists;
            }
        }

        /// <summary>
        /// A table name cannot be passed as a parameter, so it is placed in brackets with every ]
        /// doubled. For example, a]b becomes [a]]b], null becomes [], and dbo.T becomes [dbo.T],
        /// which is read as one identifier and not as schema plus table.
        /// </summary>
        public int RecordCount(string tableName)
        {
            log.DebugFormat("Record count in table: {0}", tableName);
            int records = 0;
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = string.Format("SELECT COUNT(*) AS rCount FROM [{0}]", (tableName ?? string.Empty).Replace("]", "]]"));
                        try
                        {
                            records = Convert.ToInt32(cmd.ExecuteScalar(), CultureInfo.InvariantCulture);
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("Record count for table: {0}", tableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return records;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds one DbColumn per row in colid order, setting flags, default, computed text, type,
        /// length, precision, scale and collation. The derived table si holds only the key columns
        /// of primary key indexes: si.colid gives PK, si.indid gives CL, and KeyNo gives the
        /// column's position in the key. Columns outside the primary key get 0 for PK and CL and
        /// NULL for KeyNo.
        /// </summary>
        private void ImportQuery(DbTable table)
        {
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT 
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
                        cmd.Parameters.AddWithValue("@DbTable", table.TableName);

                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DbColumn column = table.Columns.AddColumn();
                                    // Taken from the column count after the add, so the positions
                                    // follow colid order.
                                    column.OrdinalPosition = table.Columns.Count;
                                    column.ParentTable = table.TableName;
                                    column.ColumnName = reader["columnname"].ToString();

                                    // The reader's column names are looked up by name, falling
                                    // back to a case-insensitive match, so IsComputed and
                                    // IsNullable find the lower-case columns iscomputed and
                                    // isnullable.
                                    if (Convert.ToInt32(reader["IsComputed"]) == 1) 
                                        column.IsComputed = true; 
                                    else column.IsComputed = false;

                                    column.ComputedText = reader["ComputedValue"].ToString();

                                    // A non-null text means a default is bound to the column. The
                                    // text is kept exactly as the server stores it, and a column
                                    // with no default gets an empty string.
                                    if (! reader["DefaultValue"].Equals(System.DBNull.Value))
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
                                    else column.IsNullable = false;

                                    if (Convert.ToInt32(reader["IsIdentity"]) == 1) 
                                        column.IsIdentity = true; 
                                    else column.IsIdentity = false;

                                    if (Convert.ToInt32(reader["PK"]) == 0) 
                                        column.IsPrimaryKey = false; 
                                    else column.IsPrimaryKey = true;
                             
                                    // KeyIndex is assigned only for primary key columns; for the
                                    // others it keeps whatever value DbColumn starts with.
                                    if (!reader["KeyNo"].Equals(System.DBNull.Value)) 
                                        column.KeyIndex = Convert.ToInt32(reader["KeyNo"]);

                                    // indid 1 is the clustered index. Because si holds only
                                    // primary key indexes, IsClustered is true only for columns of
                                    // a clustered primary key.
                                    if (Convert.ToInt32(reader["CL"]) == 1) 
                                        column.IsClustered = true; 
                                    else column.IsClustered = false;

                                    // Once any key column is clustered the whole primary key is
                                    // marked clustered; the flag is never set back to false here.
                                    if (column.IsPrimaryKey && column.IsClustered) table.PrimaryKey.IsClustered = true;

                                    // DataType and XType are assigned before the length is worked
                                    // out below.
                                    column.DataType = reader["datatype"].ToString();
                                    column.XType = Convert.ToInt32(reader["xtype"]);
                                    int length = Convert.ToInt32(reader["length"]);

                                    // -1 is reported for the max types and becomes int.MaxValue.
                                    // Multi-byte columns store their length in bytes, so it is
                                    // halved to characters: 100 gives 50. Math.Round rounds halves
                                    // to even, so 7 gives 4 and 5 gives 2.
                                    if (length == -1) 
                                        column.Length = int.MaxValue;
                                    else if (column.IsMultiByteColumn)
                                        column.Length = (int)Math.Round((double)length / 2);
                                    else column.Length = length;

                                    if (!reader["prec"].Equals(System.DBNull.Value))
                                        column.NumericPrecision = Convert.ToInt32(reader["prec"]);

                                    if (!reader["scale"].Equals(System.DBNull.Value))
                                        column.NumericScale = Convert.ToInt32(reader["scale"]);

                                    if (!reader["collation"].Equals(System.DBNull.Value))
                                        column.Collation = reader["collation"].ToString();
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("ImportQuery for table: {0}", table.TableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Works in two passes. The first reads the table's own foreign keys, one row per key
        /// column ordered by ORDINAL_POSITION. The second runs only after that reader and its
        /// connection are closed, and calls ForeignConstraintInfo for each constraint to fill the
        /// rules and the referenced side.
        /// </summary>
        private void ReferentialConstraints(DbTable table)
        {
            log.Debug("ReferentialConstraints");
            ReferentialConstraint referentialConstraint;
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT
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
                        cmd.Parameters.AddWithValue("@DbTable", table.TableName);
                        cmd.Parameters.AddWithValue("@DbName", DbName);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Called once per column row, so a two-column foreign key
                                    // passes the same name twice.
                                    referentialConstraint = table.AddReferentialConstraint(reader["CONSTRAINT_NAME"].ToString());
                                    referentialConstraint.ForeignKeyTable = table.TableName;
                                    referentialConstraint.ForeignColumns.AddColumn(reader["COLUMN_NAME"].ToString());
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("ReferentialConstraints for table: {0}", table.TableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }

            for (int i = 0; i < table.ReferentialConstraints.Count; i++)
            {
                referentialConstraint = table.ReferentialConstraints[i];
                this.ForeignConstraintInfo(referentialConstraint);
            }
        }

        /// <summary>
        /// Reads the update and delete rules and the referenced side of one foreign key in catalog
        /// DbName. The first query finds the key's row in REFERENTIAL_CONSTRAINTS. A nested query
        /// on a second connection then lists the columns and table of the unique or primary key it
        /// references. When no row is found, the constraint is left unchanged.
        /// </summary>
        private void ForeignConstraintInfo(ReferentialConstraint constraint)
        {
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT * FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS
                                    WHERE CONSTRAINT_NAME = @ConstraintName AND CONSTRAINT_CATALOG = @DbName";
                        cmd.Parameters.AddWithValue("@ConstraintName", constraint.ConstraintName);
                        cmd.Parameters.AddWithValue("@DbName", DbName);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    // Any rule other than NO ACTION is recorded as Cascade, so SET
                                    // NULL and SET DEFAULT are also stored as Cascade; NO ACTION
                                    // leaves the rule at its existing value.
                                    if (! reader["UPDATE_RULE"].ToString().Equals("NO ACTION")) constraint.UpdateRule = DbConstraintRule.Cascade;
                                    if (! reader["DELETE_RULE"].ToString().Equals("NO ACTION")) constraint.DeleteRule = DbConstraintRule.Cascade;
                                    // Needs its own connection because reader is still open on
                                    // dbConn.
                                    using (SqlConnection conn = GetConnection())
                                    {
                                        conn.Open();
                                        try
                                        {
                                            using (SqlCommand com = conn.CreateCommand())
                                            {
                                                com.CommandText = 
                                                    @"SELECT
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

                                                // The referenced key is looked up by its own name,
                                                // taken from UNIQUE_CONSTRAINT_NAME, not by the
                                                // foreign key's name.
                                                com.Parameters.AddWithValue("@ConstraintName", reader["UNIQUE_CONSTRAINT_NAME"].ToString());
                                                com.Parameters.AddWithValue("@DbName", this.DbName);
                                                try
                                                {
                                                    using (DbDataReader ticketReader = com.ExecuteReader())
                                                    {
                                                        while (ticketReader.Read())
                                                        {
                                                            constraint.PrimaryColumns.AddColumn(ticketReader["COLUMN_NAME"].ToString());
                                                            // Every row carries the same referenced table, so
                                                            // the value is simply written again for each column.
                                                            constraint.PrimaryKeyTable = ticketReader["TABLE_NAME"].ToString();
                                                        }
                                                    }
                                                }
												catch (SqlException sqlEx)
												{
													log.Error(string.Format("[Inner] ForeignConstraintInfo for constraint: {0}", constraint.ConstraintName), sqlEx);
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
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("[Outer] ForeignConstraintInfo for constraint: {0}", constraint.ConstraintName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Adds every CHECK constraint of the table in catalog DbName, whether declared on a column
        /// or on the table, together with its clause text as the server stores it.
        /// </summary>
        private void CheckConstraints(DbTable table)
        {
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT TC.CONSTRAINT_NAME, CHECK_CLAUSE
                                        FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS TC
                                        INNER JOIN INFORMATION_SCHEMA.CHECK_CONSTRAINTS CC
                                        ON CC.CONSTRAINT_NAME = TC.CONSTRAINT_NAME
                                        WHERE TC.CONSTRAINT_CATALOG = @DbName AND TABLE_NAME = @DbTable AND CONSTRAINT_TYPE = 'CHECK'";
                        cmd.Parameters.AddWithValue("@DbTable", table.TableName);
                        cmd.Parameters.AddWithValue("@DbName", DbName);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    DbCheckConstraint constraint = table.AddCheckConstraint(reader["CONSTRAINT_NAME"].ToString());
                                    constraint.CheckClause = reader["CHECK_CLAUSE"].ToString();
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("CheckConstraints for table: {0}", table.TableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Reads the indexes through sp_helpindex, which returns index_name, index_description and
        /// index_keys for each index. Each row is sorted by its description: "unique key" becomes a
        /// unique constraint, "primary key" fills table.PrimaryKey, and anything else becomes a
        /// DbIndex. Unique key is tested first.
        /// </summary>
        private void Indexes(DbTable table)
        {
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    try
                    {
				        using (SqlCommand cmd = dbConn.CreateCommand())
				        {
                            cmd.CommandType = System.Data.CommandType.StoredProcedure;
				            cmd.CommandText = "sp_helpindex";
				            cmd.Parameters.AddWithValue("objName", table.TableName);
                            // A SqlException thrown while running or reading the procedure,
                            // including one from FillFactor inside the loop, is caught and
                            // dropped. The table keeps whatever was added before the error, and
                            // Import goes on to the extended properties.
                            try
                            {
                                using (DbDataReader reader = cmd.ExecuteReader())
                                {
                                    while (reader.Read())
                                    {
                                        string indexName = reader["index_name"].ToString();
                                        string indexDescription = reader["index_description"].ToString();
                                 
                                        if (indexDescription.IndexOf("unique key") != -1)
                                        {
                                            log.DebugFormat("{0} is a unique key of {1}", indexName, table.TableName);
                                            UniqueKeyConstraint constraint = table.AddUniqueConstraint(indexName);
                                            // FillFactor opens its own connection for each row,
                                            // because this reader holds dbConn.
                                            constraint.FillFactor = FillFactor(indexName);
                                            constraint.Columns = ReadIndexKeys(reader["index_keys"].ToString());
                                        }
                                        else if (indexDescription.IndexOf("primary key") != -1)
                                        {
                                            log.DebugFormat("{0} is a primary key of {1}", indexName, table.TableName);
                                            // The primary key object already exists on the table;
                                            // only its name, fill factor and columns are replaced.
                                            UniqueKeyConstraint constraint = table.PrimaryKey;
                                            constraint.ConstraintName = indexName;
                                            constraint.FillFactor = FillFactor(indexName);
                                            constraint.Columns = ReadIndexKeys(reader["index_keys"].ToString());

                                            // Copies descending order from the key definition onto
                                            // the table's matching columns; a column is only ever
                                            // set to descending here, never back to ascending.
                                            for (int i = 0; i < constraint.Columns.Count; i++)
                                            {
                                                DbColumn index = constraint.Columns.Column(i);
                                                if (!index.IsAscending) table.Columns.Extract(index.ColumnName).IsAscending = false;
                                            }
                                        }
                                        else
                                        {
                                            log.DebugFormat("{0} is an index of {1}", indexName, table.TableName);
                                            DbIndex index = table.AddIndex(indexName);
                                            index.FillFactor = FillFactor(indexName);
                                            // The description string is passed as a whole and
                                            // parsed for clustered and unique flags; the keys come
                                            // from index_keys.
                                            ReadIndexDescription(reader["index_description"].ToString(), index);
                                            index.Columns = ReadIndexKeys(reader["index_keys"].ToString());
                                        }
                                    }
                                }
                            }
				            catch (SqlException){}

                        }
                    }
		            finally
		            {
                        dbConn.Close();
		            }
		        }
				catch (Exception e)
				{
					log.Error(string.Format("Indexes: {0}", table.TableName), e);
					throw;
				}
            }
        }

        /// <summary>
        /// Reads the column-level extended properties of a table in schema dbo, so tables in other
        /// schemas yield none. In LIKE, underscore matches any single character, so NOT LIKE 'MS_%'
        /// rejects every name starting with MS and at least one more character, MSDN as much as
        /// MS_X. MS_Description is the only such name let back in.
        /// </summary>
        private void ExtendedProperties(DbTable table)
        {
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = 
                            @"SELECT * FROM ::fn_ListExtendedProperty
                                        (NULL, 'user', 'dbo', 'table', @DbTable, 'column', NULL)
                                        WHERE NAME = 'MS_DESCRIPTION' OR NAME NOT LIKE 'MS_%'";
                        cmd.Parameters.AddWithValue("@DbTable", table.TableName);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Rows are matched to columns already added by ImportQuery; a
                                    // property whose column is not found is skipped.
                                    DbColumn column = table.Columns.Extract(reader["objname"].ToString());
                                    if (column != null)
                                    {
                                        string propertyName = reader["name"].ToString();
                                        // The property of that name is cleared before the read
                                        // value is added.
                                        column.ClearExtendedProperty(propertyName);
                                        column.AddExtendedProperty(propertyName, reader["value"].ToString());
                                    }
                                }
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("ExtendedProperties for table: {0}", table.TableName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
        }

        /// <summary>
        /// Looks the index up by name in sysindexes across all tables and reads only the first row;
        /// an unknown name returns 0.
        /// </summary>
        private int FillFactor(string indexName)
        {
            int fillFactor = 0;
            using (SqlConnection dbConn = GetConnection())
            {
                dbConn.Open();
                try
                {
                    using (SqlCommand cmd = dbConn.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT OrigFillFactor FROM sysindexes WHERE name = @IndexName";
                        cmd.Parameters.AddWithValue("@IndexName", indexName);
                        try
                        {
                            using (DbDataReader reader = cmd.ExecuteReader())
                            {
                                if (reader.Read()) fillFactor = Convert.ToInt32(reader["OrigFillFactor"]);
                            }
                        }
						catch (SqlException sqlEx)
						{
							log.Error(string.Format("FillFactor for index: {0}", indexName), sqlEx);
							throw;
						}
                    }
                }
                finally
                {
                    dbConn.Close();
                }
            }
            return fillFactor;
        }

        /// <summary>
        /// Parses the index_keys text from sp_helpindex, where descending columns carry a "(-)"
        /// suffix. For example, "Name, CreatedOn(-)" gives Name ascending and CreatedOn descending.
        /// </summary>
        private DbColumnList ReadIndexKeys(string keys)
        {
            DbColumnList columns = new DbColumnList();
            // An empty string still yields one element, so the list then holds one column with an
            // empty name.
            string[] columnCollection = keys.Split(',');
            for (int i = 0; i < columnCollection.Length; i++)
            {
                DbColumn column = columns.AddColumn();
                
                string columnName = columnCollection[i];
                // Any hyphen marks the column descending, so a column named a-b is flagged
                // descending while its name stays a-b, because only the exact "(-)" text is
                // removed.
                if (columnName.IndexOf('-') != -1) column.IsAscending = false;
                column.ColumnName = columnName.Replace("(-)", string.Empty).Trim();
            }
            return columns;
        }

        /// <summary>
        /// Sets the clustered and unique flags from the comma-separated words of an sp_helpindex
        /// description. A part without either clustering word leaves IsClustered unchanged, and
        /// IsUnique is only ever set to true.
        /// </summary>
        private void ReadIndexDescription(string description, DbIndex index)
        {
            string[] properties = description.Split(',');
            for (int i = 0; i < properties.Length; i++)
            {
                string tmpProperty = properties[i].ToLower().Trim();
                // "nonclustered" contains "clustered", so it has to be tested first; the reverse
                // order would mark every nonclustered index as clustered.
                if (tmpProperty.IndexOf("nonclustered") != -1) index.IsClustered = false;
                else if (tmpProperty.IndexOf("clustered") != -1) index.IsClustered = true;
                if (tmpProperty.IndexOf("unique") != -1) index.IsUnique = true;
            }
        }
		#endregion Private Methods

        /// <summary>
        /// Lets a caller set the catalog for the INFORMATION_SCHEMA queries without running Import;
        /// Import overwrites it.
        /// </summary>
        public string DbName
        {
            get { return m_dbName; }
            set { m_dbName = value; }
        }

        /// <summary>
        /// Returns a new, unopened connection each time; callers open it and close it. ADO.NET
        /// connection pooling, on by default, reuses the physical connections.
        /// </summary>
        private SqlConnection GetConnection()
        {
            return new SqlConnection(this.ConnectionString);
        }

        /// <summary>
        /// Can be reassigned after construction; later queries use the current value, and such an
        /// assignment skips the parsing done in the constructor.
        /// </summary>
        public string ConnectionString
        {
            get;
            set;
        }
    }
}
