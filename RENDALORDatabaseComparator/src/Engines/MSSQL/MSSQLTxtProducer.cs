/*
 * Turns a DbTable model into SQL Server DDL text: a CREATE TABLE statement made of column
 * definitions followed by constraint definitions, then CREATE INDEX statements, then
 * extended-property statements. DoExport joins these parts with GO batch separators, and
 * DoExportToDisk appends the result to a file. Type-specific choices such as length, precision,
 * identity support and collation come from the dictionary returned by DbDictionaryFactory. Default
 * values and extended properties are delegated to m_generator. The comma rules in WriteColumns and
 * WriteConstraints work together so that the items inside the table's parentheses are separated by
 * commas with none after the last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Interfaces;

using log4net;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    public class MSSQLTxtProducer : IDbTxtProducer
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MSSQLTxtProducer));

        /// <summary>
        /// Generator that renders column default expressions and extended-property statements; it
        /// is created once in the constructor and reused for every table this producer handles.
        /// </summary>
        private IDbGenerator m_generator;

        public MSSQLTxtProducer()
        {
            m_generator = new MSSQLGenerator();
        }

        /// <summary>
        /// Create the table structure
        /// </summary>
        /// <param name="table">A table structure</param>
        public string CreateTable(DbTable table)
        {
            log.Debug("CreateTable");
            StringBuilder str = new StringBuilder();

            str.AppendLine("CREATE TABLE [dbo].[" + table.TableName + "] (");
            str.AppendLine(WriteColumns(table));
            str.AppendLine(WriteConstraints(table));
            // TEXTIMAGE_ON is added only when at least one column has a text, ntext or image type,
            // as decided by TextIndexOn; otherwise only the ON [PRIMARY] filegroup clause is
            // written.
            if (TextIndexOn(table))
                str.AppendLine(") ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]");
            else
                str.AppendLine(") ON [PRIMARY]");

            return str.ToString();
        }
        
        /// <summary>
        /// Create the table indexes
        /// </summary>
        /// <param name="table">A table structure</param>
        public string CreateIndexes(DbTable table)
        {
            log.Debug("CreateIndexes");
            return WriteIndexes(table);
        }
        
        /// <summary>
        /// Create the table extended properties
        /// </summary>
        /// <param name="table">A table structure</param>
        public string CreateExtendedProperties(DbTable table)
        {
            log.Debug("CreateExtendedProperties");
            return WriteExtendedProperties(table);
        }

        /// <summary>
        /// Do the export for a single table
        /// </summary>
        /// <param name="table">A table structure</param>
        public string DoExport(DbTable table)
        {
            log.Debug("DoExport");
            string str = string.Empty;
            // Output order is CREATE TABLE, GO, then the index block followed by its own GO only
            // when the table has indexes, then the extended properties with no trailing GO.
            str = CreateTable(table) + "\r\nGO\r\n";
            if (table.Indexes.Count > 0)
            {
                str = str + CreateIndexes(table);
                str = str + "\r\nGO\r\n";
            }
            str = str + CreateExtendedProperties(table);
            return str;
        }

        public void DoExportToDisk(string filename, DbTable table)
        {
            log.Debug("DoExportToDisk");
            string str = DoExport(table);
            try
            {
                // The true argument opens the file in append mode, so repeated calls with the same
                // filename accumulate several tables in one script, and a missing file is created.
                using (StreamWriter _outfile = new StreamWriter(filename, true))
                {
                    _outfile.WriteLine(str);
                    _outfile.Flush();
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the filename and then rethrown unchanged, so the
                // caller still receives the original exception.
                log.Error(string.Format("DoExportToDisk for filename: {0}", filename), ex);
                throw;
            }
        }

        private string WriteColumns(DbTable table)
        {
            log.Debug("WriteColumns");
            StringBuilder str = new StringBuilder();

            if (table == null) return str.ToString();
            try
            {
                for (int i = 0; i < table.Columns.Count; i++)
                {
                    // The last column omits its trailing comma only when the table has no
                    // constraints; otherwise WriteConstraints follows and that comma separates the
                    // last column from the first constraint. For example, two columns and a
                    // primary key give 'col1,' and 'col2,' followed by the key definition.
                    if (i == (table.Columns.Count - 1) && table.ConstraintCount == 0)
                        str.Append(ColumnDefinition(table.Columns.Column(i)));
                    else
                        str.Append(ColumnDefinition(table.Columns.Column(i)) + ",");
                    str.AppendLine();
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("WriteColumns for table: {0}", table.TableName), ex);
                throw;
            }

            return str.ToString();
        }

        private string WriteConstraints(DbTable table)
        {
            log.Debug("WriteConstraints");
            StringBuilder str = new StringBuilder();

            try
            {
                // Write Primary Key constraint
                if (!string.IsNullOrEmpty(table.PrimaryKey.ConstraintName))
                    str.Append(UniqueKeyDefinition(table.PrimaryKey) + ",");
                // UniqueConstraint Constraints
                for (int i = 0; i < table.UniqueConstraints.Count; i++)
                {
                    // Unique, foreign-key and check definitions each start on a fresh line and end
                    // with a comma, while the primary key is written first with no leading
                    // newline.
                    str.AppendLine();
                    str.Append(UniqueKeyDefinition(table.UniqueConstraints.ElementAt(i)) + ",");
                }
                // Referential Constraints
                for (int i = 0; i < table.ReferentialConstraints.Count; i++)
                {
                    str.AppendLine();
                    str.Append(ForeignKeyDefinition(table.ReferentialConstraints.ElementAt(i)) + ",");
                }
                // Check constraints
                for (int i = 0; i < table.CheckConstraints.Count; i++)
                {
                    str.AppendLine();
                    str.Append(CheckConstraintDefinition(table.CheckConstraints.ElementAt(i)) + ",");
                }
                // Do not forget to remove the last comma

                // taking out the last comma provided we have some constraints at all.
                if (str.Length > 0)
                {
                    // Every definition appended above ends in a comma, so dropping the final
                    // character removes exactly that separator; the newline then keeps the closing
                    // parenthesis on its own line.
                    str = str.Remove(str.Length - 1, 1);
                    str.AppendLine();
                }
            }
            catch (Exception ex)
            {
                log.Error(string.Format("WriteConstraints for table: {0}", table.TableName), ex);
                throw;
            }

            return str.ToString();
        }

        private string WriteIndexes(DbTable table)
        {
            log.Debug("WriteIndexes");
            StringBuilder str = new StringBuilder();
            try
            {
                // Each index statement is prefixed with a space and written on its own line, with
                // no GO between indexes.
                for (int i = 0; i < table.Indexes.Count; i++)
                     str.AppendLine(" " + IndexDefinition(table.Indexes.ElementAt(i)));
            }
            catch (Exception ex)
            {
                log.Error(string.Format("WriteIndexes for table: {0}", table.TableName), ex);
                throw;
            }
            return str.ToString();
        }

        private string ColumnDefinition(DbColumn column)
        {
            string str = string.Empty;

            if (column == null) return str;
            
            // Computed columns take a separate path and get only the AS expression, with no data
            // type, length, identity, collation, nullability or default.
            if (column.IsComputed)
            {
                str = ComputedColumnDefinition(column);
            }
            else
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("\t[" + column.ColumnName + "] [" + column.DataType + "]");

                // For length-typed columns, a Length of 0 means the dictionary default and
                // Int32.MaxValue is written as MAX; for example, Length 2147483647 gives
                // [nvarchar](MAX), while 50 is written as (50).
                if (DbDictionaryFactory.Dictionary().RequiresLength(column.DataType))
                {
                    string length = column.Length.ToString();
                    if (column.Length == 0)
                        length = DbDictionaryFactory.Dictionary().DefaultLength(column.DataType).ToString();
                    else if(column.Length == Int32.MaxValue)
                        length = "MAX";

                    sb.Append("(" + length + ")");
                }
                else if (DbDictionaryFactory.Dictionary().RequiresPrecision(column.DataType))
                {
                    // A precision or scale of 0 is replaced by the dictionary default, so an
                    // explicit scale of 0 also becomes the default. When the type's MaximumScale
                    // is -1 only the precision is written, e.g. (10); otherwise both are written,
                    // e.g. (18,2).
                    int precision = column.NumericPrecision;
                    if (precision == 0)
                        precision = DbDictionaryFactory.Dictionary().DefaultPrecision(column.DataType);
                    int scale = column.NumericScale;
                    if ( scale == 0 )
                        scale = DbDictionaryFactory.Dictionary().DefaultScale(column.DataType);
                    if (DbDictionaryFactory.Dictionary().MaximumScale(column.DataType) == -1)
                        sb.Append("(" + precision.ToString() + ")");
                    else
                        sb.Append("(" + precision.ToString() + "," + scale.ToString() + ")");
                }

                // We must make sure it is acceptable for a column to have the identity status
                if (column.IsIdentity)
                {
                    // Identity is always seeded and incremented by 1. If the dictionary rejects
                    // the column, the IDENTITY clause is dropped and only a warning is logged, so
                    // the column is still written.
                    if (DbDictionaryFactory.Dictionary().CanBeIdentity(column))
                        sb.Append(" IDENTITY(1,1)");
                    else
                        log.WarnFormat("Column {0} cannot be an identity.", column.ColumnName);
                }

                // COLLATE is written only when the type takes a collation and the column carries a
                // non-empty collation name.
                if (DbDictionaryFactory.Dictionary().RequiresCollation(column.DataType))
                {
                    if (!string.IsNullOrEmpty(column.Collation))
                    {
                        sb.AppendFormat(" COLLATE {0}", column.Collation);
                    }
                }
                
                // Primary-key columns are forced to NOT NULL even when marked nullable, since SQL
                // Server does not allow nullable columns in a primary key.
                if (column.IsNullable && !column.IsPrimaryKey)
                    sb.Append(" NULL");
                else
                    sb.Append(" NOT NULL");

                // Write the DEFAULT definition
                if (column.HasDefault())
                {
                    string defaultvalue = m_generator.ColumnDefaultValue(column);
                    // The default constraint name is built as DF_<ParentTable>_<ColumnName>, e.g.
                    // DF_Orders_Status, and the generator's expression is wrapped in parentheses.
                    sb.Append(" CONSTRAINT DF_" + column.ParentTable + "_" + column.ColumnName + " DEFAULT (" + defaultvalue + ")");
                }

                str = sb.ToString();
            }
            return str;
        }

        private string ComputedColumnDefinition(DbColumn column)
        {
            log.Debug("ComputedColumnDefinition");
            string str = string.Empty;
            if (column == null) return string.Empty;

            StringBuilder sb = new StringBuilder();
            // ComputedText is inserted exactly as stored after AS, and PERSISTED is appended only
            // for persisted columns.
            sb.Append("\t[" + column.ColumnName + "] AS " + column.ComputedText);
            if (column.IsPersisted) sb.Append(" PERSISTED");

            str = sb.ToString();

            return str;
        }

        private string UniqueKeyDefinition(UniqueKeyConstraint constraint)
        {
            log.Debug("UniqueKeyDefinition");
            string str = string.Empty;
            if (constraint == null) return str;

            StringBuilder sb = new StringBuilder();
            // Builds the key kind, for example 'PRIMARY KEY CLUSTERED' or 'UNIQUE NONCLUSTERED'.
            if (constraint.IsPrimaryKey) str = "PRIMARY KEY";
            else str = "UNIQUE";
            if (constraint.IsClustered) str += " CLUSTERED";
            else str += " NONCLUSTERED";

            // When the constraint has no name, nothing is appended and an empty string is
            // returned. Key columns are indented two tabs with one per line, and a FillFactor of 0
            // means no WITH clause is written.
            if (!string.IsNullOrEmpty(constraint.ConstraintName))
            {
                sb.AppendLine(string.Format("\tCONSTRAINT [{0}] {1}", constraint.ConstraintName, str));
                sb.AppendLine("\t(");
                sb.AppendLine(KeyColumns(constraint.Columns, 2));
                sb.AppendLine("\t)");
                if (constraint.FillFactor != 0)
                    sb.AppendLine(string.Format("WITH FILLFACTOR={0}", constraint.FillFactor.ToString()));
                sb.Append(" ON [PRIMARY]");
            }

            return sb.ToString();
        }

        private string ForeignKeyDefinition(ReferentialConstraint constraint)
        {
            log.Debug("ForeignKeyDefinition");
            StringBuilder str = new StringBuilder();
            // Foreign and referenced columns are each listed two tabs in with one per line,
            // against the referenced table name in brackets with no schema prefix.
            str.AppendLine("\tCONSTRAINT [" + constraint.ConstraintName + "] FOREIGN KEY");
            str.AppendLine("\t(");
            string keycolumns = KeyColumns(constraint.ForeignColumns, 2);
            str.AppendLine(keycolumns);
            str.AppendLine("\t) REFERENCES [" + constraint.PrimaryKeyTable + "] (");
            keycolumns = KeyColumns(constraint.PrimaryColumns, 2);
            str.AppendLine(keycolumns);
            str.AppendLine("\t)");
            // Only Cascade, SetNull and SetDefault produce an ON UPDATE or ON DELETE clause; any
            // other rule value writes no clause.
            if (constraint.UpdateRule == DbConstraintRule.Cascade)
                str.AppendLine(" ON UPDATE CASCADE");
            else if (constraint.UpdateRule == DbConstraintRule.SetNull)
                str.AppendLine(" ON UPDATE SET NULL");
            else if (constraint.UpdateRule == DbConstraintRule.SetDefault)
                str.AppendLine(" ON UPDATE SET DEFAULT");
            if (constraint.DeleteRule == DbConstraintRule.Cascade)
                str.AppendLine(" ON DELETE CASCADE");
            else if (constraint.DeleteRule == DbConstraintRule.SetNull)
                str.AppendLine(" ON DELETE SET NULL");
            else if (constraint.DeleteRule == DbConstraintRule.SetDefault)
                str.AppendLine(" ON DELETE SET DEFAULT");

            return str.ToString();
        }

        private string CheckConstraintDefinition(DbCheckConstraint constraint)
        {
            log.Debug("CheckConstraintDefinition");
            string str = string.Empty;
            if (constraint == null) return str;

            // CheckClause is inserted exactly as stored, directly after CHECK.
            str = string.Format("\tCONSTRAINT [{0}] CHECK {1}", constraint.ConstraintName, constraint.CheckClause);

            return str;
        }

        private string IndexDefinition(DbIndex index)
        {
            log.Debug("IndexDefinition");
            string str = string.Empty;
            if (index == null) return str;

            // Index columns use no indentation and a bare comma, so column A plus a descending
            // column B give '[A],[B] DESC'.
            string IndexColumns = KeyColumns(index.Columns, 0, ",");
            string IndexOptions = string.Empty;
            // The options combine as, for example, 'UNIQUE CLUSTERED' or plain 'NONCLUSTERED'; a
            // FillFactor of 0 leaves out the WITH clause.
            if (index.IsUnique) IndexOptions = "UNIQUE ";
            if (index.IsClustered) IndexOptions += "CLUSTERED";
            else IndexOptions += "NONCLUSTERED";

            str = "CREATE " + IndexOptions + " INDEX [" + index.IndexName + "] ON [dbo].[" + index.TableName + "](" + IndexColumns + ")";
            if (index.FillFactor != 0) str = str + " WITH FILLFACTOR = " + index.FillFactor.ToString();
            str = str + " ON [PRIMARY]";

            return str;
        }

        private string WriteExtendedProperties(DbTable table)
        {
            log.Debug("WriteExtendedProperties");
            StringBuilder str = new StringBuilder();
            if (table == null) return str.ToString();

            // Only column-level extended properties are written, one generator statement per line,
            // with columns in table order and properties in stored order.
            for (int i = 0; i < table.Columns.Count; i++)
            {
                DbColumn column = table.Columns.Column(i);
                // now write the ExtendedProperties that qualify this column.
                for (int j = 0; j < column.ExtendedPropertyCount(); j++)
                {
                    str.AppendLine(
                        m_generator.AddExtendedProperty(
                        column, 
                        column.ExtendedProperties.ElementAt(j)));
                }
            }
            return str.ToString();
        }

        private bool TextIndexOn(DbTable table)
        {
            log.Debug("TextIndexOn");

            bool result = false;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                // Stops at the first column whose dictionary xtype is ntext, image or text; a
                // table with no columns returns false.
                int xtype = DbDictionaryFactory.Dictionary().XType(table.Columns.Column(i).DataType);
                if (xtype == XTypes.xtype_ntext || xtype == XTypes.xtype_image || xtype == XTypes.xtype_text)
                {
                    result = true;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// The default separator is a comma plus CRLF, so each key column sits on its own line.
        /// </summary>
        private string KeyColumns(DbColumnList list, int indentation)
        {
            return KeyColumns(list, indentation, ",\r\n");
        }

        private string KeyColumns(DbColumnList list, int indentation, string endline)
        {
            log.Debug("KeyColumns");
            StringBuilder str = new StringBuilder();
            string linestart = string.Empty;

            // Builds a prefix of one tab per indentation level; a value of 0 or less gives no
            // prefix.
            for (int i = 1; i <= indentation; i++) linestart += "\t";

            for (int i = 0; i < list.Count; i++)
            {
                str.Append(linestart + "[" + list.Column(i).ColumnName + "]");
                if (!list.Column(i).IsAscending) str.Append(" DESC");
                // The separator goes only between items, never after the last. For example,
                // indentation 2 over Id and a descending Name yields '\t\t[Id],\r\n\t\t[Name]
                // DESC', and an empty list gives an empty string.
                if (i < list.Count - 1)
                    str.Append(endline);
            }

            return str.ToString();
        }
    }
}
