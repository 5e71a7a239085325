/*
 * Keeps configuration properties as rows of one database table, one row per value, so a key with
 * several values is stored as several rows. Every operation gets its own connection from the
 * DataSource, opens it, runs one parameterized command and closes it. Table and column names are
 * placed into the SQL text, while key, name and value are bound as parameters. When a name column
 * is set, each statement is also limited to rows with that name, so several named configurations
 * can share one table. Reads gather all rows for a key and may split each by the list delimiter;
 * writes go through AbstractConfiguration.AddProperty, which calls AddPropertyDirect once for each
 * element it iterates.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System;

namespace RENDALOR.Configuration
{
    /// <summary>
    /// Database Configuation;
    /// </summary>
    public class DatabaseConfiguration : AbstractConfiguration
    {
        /// <summary>
        /// Source of a fresh connection for every query; no connection is kept between calls.
        /// </summary>
        private DataSource datasource;

        /// <summary>
        /// Table and column names are appended to the SQL text as they are, not bound as
        /// parameters, so they must be valid identifiers for the target database.
        /// </summary>
        private string table = string.Empty;
        /// <summary>
        /// When null or empty, no statement filters by name and inserts write only key and value;
        /// the four-argument constructor passes null here.
        /// </summary>
        private string nameColumn = string.Empty;
        private string keyColumn = string.Empty;
        private string valueColumn = string.Empty;
        private string name = string.Empty;

        /// <summary>
        /// Creates a new instance of <c>DatabaseConfiguration</c>
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="table"></param>
        /// <param name="nameColumn"></param>
        /// <param name="keyColumn"></param>
        /// <param name="valueColumn"></param>
        /// <param name="name"></param>
        public DatabaseConfiguration(
            DataSource datasource, string table, string nameColumn,
            string keyColumn, string valueColumn, string name)
        {
            this.datasource = datasource;
            this.table = table;
            this.nameColumn = nameColumn;
            this.keyColumn = keyColumn;
            this.valueColumn = valueColumn;
            this.name = name;
        }
        /// <summary>
        /// Creates a new instance of <c>DatabaseConfiguration</c>
        /// </summary>
        /// <param name="datasource"></param>
        /// <param name="table"></param>
        /// <param name="keyColumn"></param>
        /// <param name="valueColumn"></param>
        public DatabaseConfiguration(
            DataSource datasource, string table, string keyColumn,
            string valueColumn)
            : this(datasource, table, null, keyColumn, valueColumn, null)
        {
        }
        /// <summary>
        /// Gets a database connection.
        /// </summary>
        /// <returns></returns>
        private IDbConnection GetConnection()
        {
            // Each call creates a new connection; every caller in this class opens it, closes it
            // in a finally block and disposes it through using.
            return datasource.GetConnection();
        }

        /// <summary>
        /// Gets.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override object GetProperty(string key)
        {
            // Stays null when no row matches, which the base getters treat as a missing key and
            // answer with the default or an exception.
            object value = null;

            // For table cfg, key column k and name column n, this builds SELECT * FROM cfg WHERE
            // k=@KeyColumn AND n=@NameColumn.
            StringBuilder query = new StringBuilder();
            query.Append("SELECT * FROM ");
            query.Append(table).Append(" WHERE ");
            query.Append(keyColumn).Append("=@KeyColumn");
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(
                    " AND " + nameColumn + "=@NameColumn");
            }

            using (IDbConnection conn = GetConnection())
            {
                // The close in the finally block runs even when the command throws; the using
                // block then disposes the connection.
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        // Create key parameter;
                        IDbDataParameter keyParam = stmt.CreateParameter();
                        // The key is bound as a string parameter, so its text never becomes part
                        // of the SQL.
                        keyParam.DbType = DbType.String;
                        keyParam.Value = key;
                        keyParam.ParameterName = "@KeyColumn";
                        stmt.Parameters.Add(keyParam);
                        // This test must match the one that built the query, so the @NameColumn
                        // parameter exists exactly when the SQL refers to it.
                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.Value = name;
                            nameParam.ParameterName = "@NameColumn";
                            stmt.Parameters.Add(nameParam);
                        }

                        // Collects values from all matching rows, since one key can be stored as
                        // several rows.
                        ArrayList values = new ArrayList();
                        using (IDataReader rs = stmt.ExecuteReader())
                        {
                            while (rs.Read())
                            {
                                // SELECT * returns every column, but only the value column is
                                // read, by name.
                                object obj = rs[valueColumn];
                                if (obj is DBNull)
                                {
                                    // A database NULL becomes null; a key whose only row is NULL
                                    // therefore reads as missing.
                                    obj = null;
                                }
                                // should we do list aggregation by delimiter?
                                if (IsDelimiterParsingDisblaed)
                                {
                                    // With parsing disabled, each row's value is kept whole as one
                                    // element.
                                    values.Add(obj);
                                }
                                else
                                {
                                    // do list aggregation by delimiter;
                                    var subit = PropertyConvertor.ToIterator(obj, ListDelimiter);
                                    // Each element PropertyConvertor yields for the row value and
                                    // ListDelimiter is added on its own; how a value is split is
                                    // left to that iterator.
                                    while (subit.MoveNext())
                                    {
                                        values.Add(subit.Current);
                                    }
                                }
                            }

                            if (values.Count != 0)
                            {
                                // A single value is returned bare, several as the ArrayList:
                                // collected values "a" and "b" give a two-element list, while "a"
                                // alone gives the string "a".
                                value = values.Count > 1 ? values : values[0];
                            }
                        }
                    }
                }
                finally
                {
                    // Runs whether reading succeeded or threw.
                    conn.Close();
                }
            }
            return value;
        }

        /// <summary>
        /// Adds a property into database
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        protected override void AddPropertyDirect(string key, object value)
        {
            
            // Appends one row per call and leaves existing rows for the key in place, so adding
            // twice gives the key two values. With name column n it reads INSERT INTO cfg (n, k,
            // v) VALUES (@NameColumn,@KeyColumn,@ValueColumn).
            StringBuilder query = new StringBuilder("INSERT INTO ").Append(table);
            // The column list and the parameters bound below must agree; the name parameter is
            // added under the same condition.
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" (").Append(nameColumn).Append(", ").Append(keyColumn).Append(", ")
                    .Append(valueColumn).Append(") VALUES (@NameColumn,@KeyColumn,@ValueColumn)");
            }
            else
            {
                query.Append(" (").Append(keyColumn).Append(", ").Append(valueColumn)
                    .Append(") VALUES (@KeyColumn,@ValueColumn)");
            }

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        IDbDataParameter keyParam = stmt.CreateParameter();
                        keyParam.DbType = DbType.String;
                        keyParam.ParameterName = "@KeyColumn";
                        keyParam.Value = key;
                        stmt.Parameters.Add(
                            keyParam);

                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.ParameterName = "@NameColumn";
                            nameParam.Value = name;
                            stmt.Parameters.Add(nameParam);
                        }

                        IDbDataParameter valParam = stmt.CreateParameter();
                        // The value is bound with DbType.String whatever its runtime type; turning
                        // a non-string into the column's value is left to the ADO.NET provider.
                        valParam.DbType = DbType.String;
                        valParam.ParameterName = "@ValueColumn";
                        valParam.Value = value;
                        stmt.Parameters.Add(valParam);

                        // Each element added is a separate statement on its own connection, so a
                        // failure part way leaves earlier rows of the same AddProperty call in the
                        // table.
                        stmt.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Adds a property; string values are stored without delimiter parsing.
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public override void AddProperty(string key, object value)
        {
            // Saves the flag so the finally block can restore it even if an insert throws.
            bool parsingDisabled = IsDelimiterParsingDisblaed;
            try
            {
                // A string is stored whole: with parsing off, the base passes the disabled
                // delimiter, so "a,b" becomes one row, not two. On reading, GetProperty still
                // hands it to the splitting step when parsing is enabled.
                if (value is string)
                {
                    IsDelimiterParsingDisblaed = true;
                }
                base.AddProperty(key, value);
            }
            finally
            {
                // The flag is instance state read by GetProperty too, so it is put back to the
                // caller's setting.
                IsDelimiterParsingDisblaed = parsingDisabled;
            }
        }

        /// <summary>
        /// Returns true if there doesn't exist any record, including
        /// different name entries, in the configuration repository.
        /// </summary>
        /// <returns></returns>
        public override bool IsEmpty()
        {
            // Counts rows for this name, or for the whole table when there is no name column; rows
            // under other names do not count when a name is set.
            StringBuilder query = new StringBuilder("SELECT COUNT(*) FROM ").Append(table);
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" WHERE ").Append(nameColumn).Append("=@NameColumn");
            }

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.ParameterName = "@NameColumn";
                            nameParam.Value = name;
                            stmt.Parameters.Add(nameParam);
                        }

                        // Check count 
                        int cnt = Convert.ToInt32(stmt.ExecuteScalar(),CultureInfo.InvariantCulture);
                        // The count is converted with Convert.ToInt32 because its numeric type
                        // varies between providers.
                        return cnt == 0;
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Checks if the specified key is contained in the configuration.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public override bool ContainsKey(string key)
        {
            // Uses the same filter as GetProperty; true when at least one row exists, even if that
            // row's value is NULL.
            StringBuilder query = new StringBuilder("SELECT * FROM ").Append(table)
                .Append(" WHERE ").Append(keyColumn).Append("=@KeyColumn");
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" AND ").Append(nameColumn).Append("=@NameColumn");
            }
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        // Create key parameter
                        IDbDataParameter keyParam = stmt.CreateParameter();
                        keyParam.DbType = DbType.String;
                        keyParam.ParameterName = "@KeyColumn";
                        keyParam.Value = key;
                        stmt.Parameters.Add(
                            keyParam);

                        // If there is a name, add it
                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam =
                                stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.ParameterName = "@NameColumn";
                            nameParam.Value = name;
                            stmt.Parameters.Add(nameParam);
                        }
                        // Execute query
                        using (IDataReader resultSet = stmt.ExecuteReader())
                        {
                            // Only the first row is read; the reader is disposed before the
                            // connection is closed.
                            return resultSet.Read();
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Clears the property.
        /// </summary>
        /// <param name="key"></param>
        public override void ClearProperty(string key)
        {
            // Deletes every row for the key, so all of its values go at once. Because
            // ClearProperty is overridden here, SetProperty and Copy reach this delete rather than
            // ClearPropertyDirect.
            StringBuilder query = new StringBuilder("DELETE FROM ").Append(table)
                .Append(" WHERE ").Append(keyColumn).Append("=@KeyColumn");
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" AND ").Append(nameColumn).Append("=@NameColumn");
            }

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        IDbDataParameter keyParam = stmt.CreateParameter();
                        keyParam.DbType = DbType.String;
                        keyParam.Value = key;
                        keyParam.ParameterName = "@KeyColumn";
                        stmt.Parameters.Add(
                            keyParam);

                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.Value = name;
                            nameParam.ParameterName = "@NameColumn";
                            stmt.Parameters.Add(nameParam);
                        }

                        // Deleting a key that has no rows affects nothing and is not reported.
                        stmt.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// clear all.
        /// </summary>
        public override void Clear()
        {
            // Deletes all rows for this name, or every row in the table when no name column is
            // set, in one statement instead of the base class's delete per key.
            StringBuilder query = new StringBuilder("DELETE FROM ").Append(table);
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" WHERE ").Append(nameColumn).Append("=@NameColumn");
            }

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.Value = name;
                            nameParam.ParameterName = "@NameColumn";
                            stmt.Parameters.Add(nameParam);
                        }

                        stmt.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Get all keys.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<string> GetKeys()
        {
            List<string> keys = new List<string>();

            // DISTINCT collapses a key stored as several rows into a single key.
            StringBuilder query = new StringBuilder("SELECT DISTINCT ").Append(keyColumn).Append(" FROM ").Append(table);
            if (!string.IsNullOrEmpty(nameColumn))
            {
                query.Append(" WHERE ").Append(nameColumn).Append("=@NameColumn");
            }

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                try
                {
                    using (IDbCommand stmt = conn.CreateCommand())
                    {
                        stmt.CommandText = query.ToString();

                        if (!string.IsNullOrEmpty(nameColumn))
                        {
                            IDbDataParameter nameParam = stmt.CreateParameter();
                            nameParam.DbType = DbType.String;
                            nameParam.Value = name;
                            nameParam.ParameterName = "@NameColumn";
                            stmt.Parameters.Add(nameParam);
                        }

                        using (IDataReader rs = stmt.ExecuteReader())
                        {
                            while (rs.Read())
                            {
                                // Column 0 is the key column, the only one selected; ToString
                                // turns a NULL key into an empty string, since DBNull.ToString
                                // returns one.
                                keys.Add(rs[0].ToString());
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            // The whole list is built before the connection closes, so callers enumerate it
            // without an open reader.
            return keys;
        }

        /// <summary>
        /// NOT SUPPORTED;
        /// </summary>
        /// <param name="key"></param>
        protected override void ClearPropertyDirect(string key)
        {
            // AbstractConfiguration calls this only from its ClearProperty, which this class
            // overrides with a direct delete.
            throw new NotSupportedException();
        }
    }
}
