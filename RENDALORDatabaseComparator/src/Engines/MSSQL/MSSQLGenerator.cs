/*
 * Builds SQL Server statements as text from column, table, index and constraint model objects;
 * nothing here connects to a database. Type-dependent details are asked of
 * DbDictionaryFactory.Dictionary() each time one is needed: lengths, precision and scale,
 * collation, quoting and fallback default values. Adding and altering a column both pass through
 * the private ColumnDefinition. ColumnDefaultValue supplies default expressions to
 * ColumnDefinition and to AlterColumnDefinition. Public methods that take model objects return an
 * empty string when one of them is null. Scripts made of several statements, such as those from
 * AlterColumnDefinition and AddUniqueConstraintDefinition, separate the statements with newlines.
 */
using System;
using System.Text;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Interfaces;
using log4net;
using log4net.Config;
using log4net.Appender;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    public class MSSQLGenerator : IDbGenerator
    {
        #region | Local Private Members |
        private static readonly ILog log = LogManager.GetLogger(typeof(MSSQLGenerator));
        #endregion
        #region | Local Private Functions |
        /// <summary>
        /// Get the column definition without its name
        /// </summary>
        /// <param name="column">DbColumn object</param>
        /// <param name="isAdd">Is this an add?</param>
        /// <returns>String</returns>
        private string ColumnDefinition(DbColumn column, bool isAdd)
        {
            log.Debug("ColumnDefinition");
            StringBuilder builder = new StringBuilder();
            // The verb is the only difference in the statement head. For table T and column C,
            // adding gives "ALTER TABLE [T] ADD [C]" and altering gives "ALTER TABLE [T] ALTER
            // COLUMN [C]".
            string add = string.Empty;
            if (isAdd)
                add = " ADD ";
            else
                add = " ALTER COLUMN ";
            // A computed column carries only its expression and an optional PERSISTED. Type,
            // nullability, identity and default are never written for it.
            if (column.IsComputed)
            {
                builder.Append(string.Format("ALTER TABLE [{0}]{1}[{2}] AS {3}", column.ParentTable, add, column.ColumnName, column.ComputedText));
                if (column.IsPersisted)
                    builder.Append(" PERSISTED");
                builder.AppendLine();
            }
            else
            {
                String dataType = column.DataType;
                builder.Append(string.Format("ALTER TABLE [{0}]{1}[{2}] {3}", column.ParentTable, add, column.ColumnName, dataType));
                // The dictionary is asked about length first and about precision only when no
                // length is needed, so a type gets a length clause, a precision clause or neither,
                // never both.
                if (DbDictionaryFactory.Dictionary().RequiresLength(dataType))
                {
                    // A stored length of 0 falls back to the dictionary default for the type, and
                    // Int32.MaxValue is written as MAX. For a type that needs a length, Length 50
                    // gives " (50)" and Int32.MaxValue gives " (MAX)".
                    string length = column.Length.ToString();
                    if (column.Length == 0)
                        length = DbDictionaryFactory.Dictionary().DefaultLength(dataType).ToString();
                    else if (column.Length == Int32.MaxValue)
                        length = "MAX";
                    builder.Append(" (" + length + ")");
                }
                else if (DbDictionaryFactory.Dictionary().RequiresPrecision(dataType))
                {
                    // A zero precision or scale is treated as unset and replaced by the dictionary
                    // default for the type.
                    Int32 precision = column.NumericPrecision;
                    if (precision == 0)
                        precision = DbDictionaryFactory.Dictionary().DefaultPrecision(dataType);
                    Int32 scale = column.NumericScale;
                    if (scale == 0)
                        scale = DbDictionaryFactory.Dictionary().DefaultScale(dataType);
                    // A MaximumScale of -1 marks a type that takes precision only. With precision
                    // 18 and scale 2, other types get " (18,2)" and such a type gets " (18)".
                    if (DbDictionaryFactory.Dictionary().MaximumScale(dataType) == -1)
                        builder.Append(" (" + precision.ToString() + ")");
                    else
                    {
                        builder.Append(" (" + precision.ToString() + "," + scale.ToString() + ")");
                    }
                }
                // IDENTITY(1,1) is written only when adding. ALTER COLUMN statements from here
                // never carry identity.
                if ((isAdd) && (column.IsIdentity))
                    builder.Append(" IDENTITY(1,1)");
                // COLLATE is written only if the dictionary says the type takes a collation and
                // the column has a non-empty one.
                if (DbDictionaryFactory.Dictionary().RequiresCollation(dataType))
                {
                    if (!string.IsNullOrEmpty(column.Collation))
                    {
                        builder.AppendFormat(" COLLATE {0}", column.Collation);
                    }
                }
                if (column.IsNullable)
                    builder.Append(" NULL");
                else
                    builder.Append(" NOT NULL");
                // Defaults are emitted only on add, and never for identity columns. A NOT NULL,
                // non-key column with no default of its own still gets the dictionary default when
                // AllowsDefault permits it. Without a default, SQL Server rejects adding a NOT
                // NULL column to a table that already has rows.
                if ((isAdd) && (!column.IsIdentity))
                {
                    if (column.HasDefault())
                        builder.Append(" DEFAULT " + ColumnDefaultValue(column));
                    else if ((!column.IsNullable) && (!column.IsPrimaryKey) && (DbDictionaryFactory.Dictionary().AllowsDefault(column)))
                        builder.Append(" DEFAULT " + ColumnDefaultValue(column));
                }
                builder.AppendLine();
            }
            // Both branches end in a newline, so results from several calls can be joined directly
            // into one script.
            return builder.ToString();
        }

        /// <summary>
        /// Double any single quotes so the text can sit inside a quoted literal
        /// </summary>
        /// <param name="text">text to be quoted</param>
        /// <returns>String</returns>
        private static string EscapeLiteral(object text)
        {
            // Convert.ToString turns a null value into an empty string. Doubling quotes lets a
            // value such as it's sit inside the quoted argument as 'it''s'.
            return Convert.ToString(text).Replace("'", "''");
        }
        #endregion
        /// <summary>
        /// Genteate the sql statement to return the proper value of the column
        /// </summary>
        /// <param name="column">Column object</param>
        /// <returns>string</returns>
        public string ColumnDefaultValue(DbColumn column)
        {
            log.Debug("ColumnDefaultValue");
            string columnDefault = string.Empty;
            // A null column or an identity column yields an empty string. Identity values come
            // from the server, so no default applies to them.
            if (column == null)
                return columnDefault;
            if (column.IsIdentity)
                return columnDefault;
            if(column.HasDefault() )
            {
                string defaultString = column.ColumnDefault;
                // Only under ColumnDefaultSettings.Default is the stored text reworked. Any other
                // setting passes ColumnDefault through unchanged and also skips the quoting step
                // below.
                if ((column.ColumnDefaultSettings == ColumnDefaultSettings.Default))
                {
                    // An empty stored default becomes the empty string literal ''.
                    if (string.IsNullOrEmpty(defaultString))
                        columnDefault = "''";
                    else
                    {
                        // sanitize the default value
                        for (int index = 0; index < defaultString.Length; index++)
                        {
                            if (defaultString.Substring(index).IndexOf("()") != 0)
                                columnDefault = columnDefault + defaultString[index];
                        }
                    }
                }
                else
                    columnDefault = defaultString;
            }
            else
            {
                // A column without a default of its own takes the dictionary default for its data
                // type. When the dictionary has none, it gets ''.
                columnDefault = DbDictionaryFactory.Dictionary().DefaultValue(column.DataType);
                if(string.IsNullOrEmpty(columnDefault))
                    columnDefault = "''";
            }
            // Quoting applies only under the Default setting, to values not already starting with
            // a single quote, and only for types the dictionary says need quotes. For example, abc
            // on a quoted type becomes 'abc', while 'abc', and 0 on an unquoted type, stay as they
            // are.
            if ((column.ColumnDefaultSettings == ColumnDefaultSettings.Default) && (columnDefault.Length > 0))
            {
                if (columnDefault[0] != '\'')
                {
                    if (DbDictionaryFactory.Dictionary().RequiresQuotes(column.DataType))
                        columnDefault = "'" + columnDefault + "'";
                }
            }
            return columnDefault;
        }

        /// <summary>
        /// Generate the sql statement necessary to alter the column
        /// </summary>
        /// <param name="newColumn">Column object reflecting the new structure</param>
        /// <param name="oldColumn">Column object reflecting the old structure</param>
        public string AlterColumnDefinition(DbColumn newColumn, DbColumn oldColumn)
        {
            log.Debug("AlterColumnDefinition");
            // If either column is null, the script is empty.
            if ((newColumn == null) || (oldColumn == null))
                return string.Empty;
            StringBuilder extendedDefinitions = new StringBuilder();
            // When nullability changes on a non-identity column, existing NULLs are first set to
            // the new column's default. This keeps a change to NOT NULL from failing on rows that
            // already hold NULL. The UPDATE is written for a change in either direction.
            if ((newColumn.IsNullable != oldColumn.IsNullable) && (!newColumn.IsIdentity))
            {
                string columnDefault = this.ColumnDefaultValue(newColumn);
                // For a column whose XType is 58 or 61, a default that came out as the quoted '0'
                // is written as the bare 0.
                if((newColumn.XType == 58) || (newColumn.XType == 61))
                {
                    if ((columnDefault.Equals("'0'")))
                        columnDefault = "0";
                }
                // With table Orders, column Qty and default 0, this gives UPDATE [Orders] SET
                // [Qty]=0 WHERE [Qty] IS NULL, which must run before the ALTER COLUMN that
                // follows.
                extendedDefinitions.AppendLine("UPDATE [" + newColumn.ParentTable + "] SET [" + newColumn.ColumnName + "]=" + columnDefault + " WHERE [" + newColumn.ColumnName + "] IS NULL");
            }
            // With isAdd false, ColumnDefinition writes ALTER COLUMN, which carries no default. A
            // default is therefore attached separately below.
            extendedDefinitions.Append(this.ColumnDefinition(newColumn, false));
            // The default goes on as a named constraint DF_<table>_<column>, for example
            // DF_Orders_Qty. A constraint of that name must not exist yet when the script runs.
            if (newColumn.HasDefault())
                extendedDefinitions.AppendLine("ALTER TABLE [" + newColumn.ParentTable + "] ADD CONSTRAINT DF_" + newColumn.ParentTable + "_" + newColumn.ColumnName + " DEFAULT " + this.ColumnDefaultValue(newColumn) + " FOR [" + newColumn.ColumnName + "]");

            return extendedDefinitions.ToString();
        }

        /// <summary>
        /// Generate the sql statement necessary to remove a column
        /// </summary>
        /// <param name="column">Column object detailling the table name and column name to be dropped</param>
        public string DropColumnDefinition(DbColumn column)
        {
            log.Debug("DropColumnDefinition");
            if (column == null)
                return string.Empty;
            return string.Format("ALTER TABLE [{0}] DROP COLUMN [{1}]", column.ParentTable, column.ColumnName);
        }

        /// <summary>
        /// Generate the sql statment necessary to add a column
        /// </summary>
        /// <param name="column">Column object containing the necessary definition</param>
        public string AddColumnDefinition(DbColumn column)
        {
            log.Debug("AddColumnDefinition");
            if (column == null)
                return string.Empty;
            // Passing isAdd true is what enables the IDENTITY and DEFAULT clauses in the shared
            // builder.
            return ColumnDefinition(column, true);
        }

        /// <summary>
        /// Generate the sql statement necessary to remove an index
        /// </summary>
        /// <param name="tableName">name of the table</param>
        /// <param name="indexName">name of the index</param>
        public string DropIndexDefinition(string tableName, string indexName)
        {
            log.Debug("DropIndexDefinition");
            // Uses the table.index form of DROP INDEX, with both names placed in brackets as
            // given.
            return string.Format("DROP INDEX [{0}].[{1}]", tableName, indexName);
        }

        /// <summary>
        /// Generate the sql statement necessary to remove a constraint
        /// </summary>
        /// <param name="tableName">name of the table</param>
        /// <param name="constraint">name of the constraint</param>
        public string DropConstraintDefinition(string tableName, string constraint)
        {
            log.Debug("DropConstraintDefinition");
            return string.Format("ALTER TABLE [{0}] DROP CONSTRAINT [{1}]", tableName, constraint);
        }

        /// <summary>
        /// Generate the sql statement necessary to add a unique constraint
        /// </summary>
        /// <param name="table">table definition</param>
        /// <param name="constraint">unique key constraint</param>
        public string AddUniqueConstraintDefinition(DbTable table, UniqueKeyConstraint constraint)
        {
            log.Debug("AddUniqueConstraintDefinition");
            if ((table == null) || (constraint == null))
                return string.Empty;
            StringBuilder builder = new StringBuilder();
            string columns = string.Empty;
            int index = 0;
            // This first list has no sort direction because it feeds a GROUP BY, where DESC is not
            // valid.
            for (index = 0; index < constraint.Columns.Count; index++)
            {
                columns = columns + "[" + constraint.Columns.Column(index).ColumnName + "]";
                if (index < constraint.Columns.Count - 1)
                    columns += ",";
            }
            // Before the constraint is added, rows that duplicate the unique columns are deleted.
            // In each group, the row with the smallest value of the first primary key column is
            // kept. For unique (A,B) and key Id this gives DELETE FROM [T] WHERE [Id] NOT IN (
            // SELECT MIN([Id]) FROM [T] GROUP BY [A],[B]). A table without key columns, or whose
            // first key column is UNIQUEIDENTIFIER, gets no DELETE.
            if (table.PrimaryKey.Columns.Count > 0)
            {
                string primaryColumn = table.PrimaryKey.Columns.Column(0).ColumnName;
                if (!table.PrimaryKey.Columns.Column(0).DataType.Equals("UNIQUEIDENTIFIER", StringComparison.InvariantCultureIgnoreCase))
                {
                    builder.AppendLine(string.Format("DELETE FROM [{0}] WHERE [{1}] NOT IN ( SELECT MIN([{1}]) FROM [{0}] GROUP BY {2})", table.TableName, primaryColumn, columns));
                }
            }
            columns = string.Empty;
            // The list is rebuilt with DESC on descending columns, for use in the constraint
            // itself.
            for (index = 0; index < constraint.Columns.Count; index++)
            {
                DbColumn column = constraint.Columns.Column(index);
                columns = columns + "[" + column.ColumnName + "]";
                if (!column.IsAscending)
                    columns += " DESC";
                if (index < constraint.Columns.Count - 1)
                    columns += ",";
            }
            builder.Append(string.Format("ALTER TABLE [{0}] ADD CONSTRAINT {1} UNIQUE ({2})", table.TableName, constraint.ConstraintName, columns));
            // A FillFactor of 0 means unset and adds no WITH clause. The index and primary key
            // methods below follow the same rule.
            if (constraint.FillFactor != 0)
                builder.Append(string.Format(" WITH FILLFACTOR={0}", constraint.FillFactor.ToString()));
            return builder.ToString();
        }

        /// <summary>
        /// Generate the sql statement necessary to add an index
        /// </summary>
        /// <param name="table">table definition</param>
        /// <param name="index">index definition</param>
        public string AddIndexConstraintDefinition(DbTable table, DbIndex index)
        {
            log.Debug("AddIndexConstraintDefinition");
            string definition = string.Empty;
            if ((table == null) || (index == null))
                return definition;
            string columns = string.Empty;
            int index2 = 0;
            DbColumn column;
            // Columns keep their stored order. Descending ones get DESC, giving for example
            // [A],[B] DESC.
            for (index2 = 0; index2 < index.Columns.Count; index2++)
            {
                column = index.Columns.Column(index2);
                if (column.IsAscending)
                    columns = columns + "[" + column.ColumnName + "]";
                else
                    columns = columns + "[" + column.ColumnName + "] DESC";
                if (index2 < index.Columns.Count - 1)
                    columns += ",";
            }
            string unique = string.Empty;
            if (index.IsUnique)
                unique = "UNIQUE ";
            // The trailing spaces on these keywords separate them from INDEX when they are
            // concatenated.
            string cluster = "NONCLUSTERED ";
            if (index.IsClustered)
                cluster = "CLUSTERED ";
            // The ON clause uses the index's own TableName; the table argument serves only in the
            // null check. For example, a unique clustered index IX_A on T over A and descending B
            // gives CREATE UNIQUE CLUSTERED INDEX IX_A ON [T] ([A],[B] DESC).
            definition = "CREATE " + unique + cluster + "INDEX " + index.IndexName + " ON [" + index.TableName + "] (" + columns + ")";
            if (index.FillFactor != 0)
                definition = definition + " WITH FILLFACTOR=" + index.FillFactor.ToString();

            return definition;
        }

        /// <summary>
        /// Generate the sql statement necessary to add a primary key constraint
        /// </summary>
        /// <param name="table">table definition</param>
        public string AddPrimaryConstraintDefinition(DbTable table)
        {
            string definition = string.Empty;
            if (table == null)
                return definition;
            string columns = string.Empty;
            int index = 0;
            DbColumn column;
            // Key columns keep their stored order and direction, giving for example [Id],[Line]
            // DESC.
            for (index = 0; index < table.PrimaryKey.Columns.Count; index++)
            {
                column = table.PrimaryKey.Columns.Column(index);
                if (column.IsAscending)
                    columns = columns + "[" + column.ColumnName + "]";
                else
                    columns = columns + "[" + column.ColumnName + "] DESC";
                if (index < table.PrimaryKey.Columns.Count - 1)
                    columns += ",";
            }
            string cluster = "NONCLUSTERED";
            if (table.PrimaryKey.IsClustered)
                cluster = "CLUSTERED";
            // Table Orders with a clustered key PK_Orders on Id and FillFactor 90 gives ALTER
            // TABLE [Orders] ADD CONSTRAINT [PK_Orders] PRIMARY KEY CLUSTERED ([Id]) WITH
            // FILLFACTOR=90.
            definition = "ALTER TABLE [" + table.TableName + "] ADD CONSTRAINT [" + table.PrimaryKey.ConstraintName + "] PRIMARY KEY " + cluster + " (" + columns + ")";
            if (table.PrimaryKey.FillFactor != 0)
                definition = definition + " WITH FILLFACTOR=" + table.PrimaryKey.FillFactor.ToString();
            return definition;
        }

        /// <summary>
        /// Generate the sql statement nessary to add a referential integrity constraint
        /// </summary>
        /// <param name="constraint">Constraint object</param>
        public string AddReferentialConstraintDefinition(ReferentialConstraint constraint)
        {
            string definition = string.Empty;
            // generate the column lists
            if (constraint == null)
                return definition;
            string foreignColumns = string.Empty;
            string primaryColumns = string.Empty;
            int index = 0;
            DbColumn column;
            // Referenced and referencing columns are paired by position, so both collections must
            // hold the same number of columns in matching order.
            for (index = 0; index < constraint.PrimaryColumns.Count; index++)
            {
                column = constraint.PrimaryColumns.Column(index);
                primaryColumns = primaryColumns + "[" + column.ColumnName + "]";
                if (!column.IsAscending)
                    primaryColumns += " DESC";
                if (index < constraint.PrimaryColumns.Count - 1)
                    primaryColumns += ",";
            }
            for (index = 0; index < constraint.ForeignColumns.Count; index++)
            {
                column = constraint.ForeignColumns.Column(index);
                foreignColumns = foreignColumns + "[" + column.ColumnName + "]";
                if (!column.IsAscending)
                    foreignColumns += " DESC";
                if (index < constraint.ForeignColumns.Count - 1)
                    foreignColumns += ",";
            }
            // WITH CHECK makes the server validate existing rows when the key is added. WITH
            // NOCHECK skips that validation.
            string checkString = string.Empty;
            if (constraint.EnforceExistingCheck)
                checkString = "CHECK";
            else
                checkString = "NOCHECK";
            definition = string.Format("ALTER TABLE [{0}] WITH {1} ADD CONSTRAINT {2} FOREIGN KEY ({3}) REFERENCES [{4}]({5})", constraint.ForeignKeyTable, checkString, constraint.ConstraintName, foreignColumns, constraint.PrimaryKeyTable, primaryColumns);
            // Only Cascade, SetNull and SetDefault add a clause. Any other rule adds nothing,
            // which leaves the server's NO ACTION behaviour.
            if (constraint.UpdateRule == DbConstraintRule.Cascade)
                definition += " ON UPDATE CASCADE";
            else if (constraint.UpdateRule == DbConstraintRule.SetNull)
                definition += " ON UPDATE SET NULL";
            else if (constraint.UpdateRule == DbConstraintRule.SetDefault)
                definition += " ON UPDATE SET DEFAULT";

            if (constraint.DeleteRule == DbConstraintRule.Cascade)
                definition += " ON DELETE CASCADE";
            else if (constraint.DeleteRule == DbConstraintRule.SetNull)
                definition += " ON DELETE SET NULL";
            else if (constraint.DeleteRule == DbConstraintRule.SetDefault)
                definition += " ON DELETE SET DEFAULT";
            return definition;
        }

        /// <summary>
        /// Generate the sql statement nessary to add a check constraint
        /// </summary>
        /// <param name="tableName">name of the table</param>
        /// <param name="constraint">Check constraint</param>
        public string AddCheckConstraintDefinition(string tableName, DbCheckConstraint constraint)
        {
            log.Debug("AddCheckConstraintDefinition");
            string definition = string.Empty;

            if (constraint == null)
                return definition;
            string checkString = string.Empty;
            if (constraint.EnforceExistingCheck)
                checkString = "CHECK";
            else
                checkString = "NOCHECK";
            // CheckClause is placed verbatim after CHECK, so it must carry its own enclosing
            // parentheses. tableName is not tested for null.
            definition = string.Format("ALTER TABLE [{0}] WITH {1} ADD CONSTRAINT {2} CHECK {3}", tableName, checkString, constraint.ConstraintName, constraint.CheckClause);
            return definition;
        }

        /// <summary>
        /// generate the sql statement needed to re-enable triggers
        /// </summary>
        /// <param name="tableName">name of the table</param>
        public string EnableAllTriggerDefinition(string tableName)
        {
            log.Debug("EnableAllTriggerDefinition");
            // ALL covers every trigger on the table. DisableAllTriggerDefinition below builds the
            // matching opposite statement.
            return string.Format("ALTER TABLE [{0}] ENABLE TRIGGER ALL", tableName);
        }

        /// <summary>
        /// generate the sql statement needed to disable triggers
        /// </summary>
        /// <param name="tableName">name of the table</param>
        public string DisableAllTriggerDefinition(string tableName)
        {
            log.Debug("DisableAllTriggerDefinition");
            return string.Format("ALTER TABLE [{0}] DISABLE TRIGGER ALL", tableName);
        }

        public string AddExtendedProperty(DbColumn column, ExtendedProperty value)
        {
            log.Debug("AddExtendedProperty");
            // An empty string comes back when either argument is null. Otherwise the result is a
            // single exec call.
            if ((column == null) || (value == null))
                return string.Empty;

            // The property is attached at the user/dbo, table and column levels. Name and value
            // are placed inside single quotes, with quotes in the value doubled.
            return string.Format("exec sp_addextendedproperty '{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}'", value.Name, EscapeLiteral(value.Value), "user", "dbo", "table", column.ParentTable, "column", column.ColumnName);
        }

        public string UpdateExtendedProperty(DbColumn column, ExtendedProperty value)
        {
            log.Debug("UpdateExtendedProperty");
            if ((column == null) || (value == null))
                return string.Empty;

            // The argument layout matches the add call, so only the value of an existing property
            // is replaced.
            return string.Format("exec sp_updateextendedproperty '{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}', '{7}'", value.Name, EscapeLiteral(value.Value), "user", "dbo", "table", column.ParentTable, "column", column.ColumnName);
        }

        public string DropExtendedProperty(DbColumn column, ExtendedProperty value)
        {
            log.Debug("DropExtendedProperty");
            if ((column == null) || (value == null))
                return string.Empty;

            // The drop call takes no value, so its seven arguments are the name followed by the
            // three level type and name pairs.
            return string.Format("exec sp_dropextendedproperty '{0}', '{1}', '{2}', '{3}', '{4}', '{5}', '{6}'", value.Name, "user", "dbo", "table", column.ParentTable, "column", column.ColumnName);
        }                
    }
}
