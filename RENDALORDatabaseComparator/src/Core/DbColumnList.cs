using System;
using System.Linq;
using System.Collections.Generic;

namespace RENDALOR.Database.Comparator.Core
{
  /// <summary>
  /// A collection of database column objects
  /// </summary>
  public class DbColumnList : List<DbColumn>, ICloneable
  {
    #region Private Variables
    /// <summary>
    /// Kept apart from the columns so that a column added later can copy it; the list is the single
    /// source of the table name for its columns.
    /// </summary>
    private string m_tableName;
    #endregion

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="DbColumnList"/> class.
    /// </summary>
    public DbColumnList()
    {
      // Setting the property rather than the field keeps the name non-null from the start, so
      // AddColumn never copies a null ParentTable.
      TableName = string.Empty;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the name of the table that this object belongs to.
    /// </summary>
    /// <value>The name of the table.</value>
    public string TableName
    {
      get { return m_tableName; }
      // Renaming the list renames every column already in it. Columns added afterwards pick the
      // name up in AddColumn, so both paths are needed to keep ParentTable in step.
      set { m_tableName = value; this.ForEach(o => o.ParentTable = value); }
    }
    #endregion

    #region Public Methods
    /// <summary>
    /// Creates a new object that is a copy of the current instance.
    /// </summary>
    /// <returns>
    /// A new object that is a copy of this instance.
    /// </returns>
    public object Clone()
    {
      // The new list has its own item array but shares the same DbColumn instances, so editing a
      // column through the clone also changes it in this list.
      DbColumnList clone = new DbColumnList();
      clone.m_tableName = m_tableName;
      clone.AddRange(this);
      return clone;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn()
    {
      // Every overload funnels through here, so this is the one place where a column gets its
      // ParentTable and joins the list. It is appended before any of its other properties are set.
      DbColumn col = new DbColumn();
      col.ParentTable = TableName;

      Add(col);

      return col;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName)
    {
      // The name is assigned after the column is already in the list, so a handler or lookup that
      // runs in between would see a column with no name.
      DbColumn tempCol = this.AddColumn();
      tempCol.ColumnName = columnName;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, bool isDescending)
    {
      DbColumn tempCol = this.AddColumn(columnName);
      // The parameter reads as descending while the column stores ascending, hence the negation:
      // passing true gives IsAscending false.
      tempCol.IsAscending = !isDescending;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType)
    {
      // A column added without an explicit nullability is NOT NULL.
      return this.AddColumn(columnName, dataType, false);
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, bool isNullable)
    {
      DbColumn tempCol = this.AddColumn(columnName);
      tempCol.DataType = dataType;
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, bool isNullable, int precision, int scale)
    {
      // Precision and scale are stored as given, with no check against the type's limits in the
      // dictionary.
      DbColumn tempCol = this.AddColumn(columnName, dataType, isNullable);
      tempCol.NumericPrecision = precision;
      tempCol.NumericScale = scale;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, string defaultValue)
    {
      // IsNullable stays false here, because this goes through the two-argument overload.
      DbColumn tempCol = this.AddColumn(columnName, dataType);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, string defaultValue, bool isNullable)
    {
      DbColumn tempCol = this.AddColumn(columnName, dataType, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, Int32 dataLength)
    {
      // A column added with a length but no nullability is NOT NULL.
      return AddColumn(columnName, dataType, dataLength, false);
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, Int32 dataLength, bool isNullable)
    {
      DbColumn tempCol = this.AddColumn(columnName, dataType, isNullable);
      tempCol.Length = dataLength;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, Int32 dataLength, string defaultValue)
    {
      // The default is set after the length overload has already made the column NOT NULL.
      DbColumn tempCol = this.AddColumn(columnName, dataType, dataLength);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, Int32 dataLength, bool isNullable, string defaultValue)
    {
      // IsNullable is set last, so it overrides the false applied by the chained overloads.
      DbColumn tempCol = this.AddColumn(columnName, dataType, dataLength, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddColumn(string columnName, string dataType, string defaultValue, int precision, int scale)
    {
      DbColumn tempCol = this.AddColumn(columnName, dataType, defaultValue);
      tempCol.NumericPrecision = precision;
      tempCol.NumericScale = scale;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType)
    {
      // A primary-key column is NOT NULL, since it is built through the two-argument overload.
      DbColumn tempCol = this.AddColumn(columnName, dataType);
      tempCol.IsPrimaryKey = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, string defaultValue)
    {
      DbColumn tempCol = this.AddPKColumn(columnName, dataType);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, Int32 dataLength)
    {
      DbColumn tempCol = this.AddPKColumn(columnName, dataType);
      tempCol.Length = dataLength;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, Int32 dataLength, string defaultValue)
    {
      DbColumn tempCol = this.AddPKColumn(columnName, dataType, dataLength);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, bool isDescending)
    {
      DbColumn tempCol = this.AddPKColumn(columnName, dataType);
      tempCol.IsAscending = !isDescending;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, Int32 dataLength, bool isDescending)
    {
      // The descending overload runs first and the length is applied to the column it returns.
      DbColumn tempCol = this.AddPKColumn(columnName, dataType, isDescending);
      tempCol.Length = dataLength;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddPKColumn(string columnName, string dataType, string defaultValue, bool isDescending)
    {
      DbColumn tempCol = this.AddPKColumn(columnName, dataType, isDescending);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddIdentityColumn(string columnName, string dataType)
    {
      // Every identity column is also marked as a primary key, because it is built through
      // AddPKColumn.
      DbColumn tempCol = this.AddPKColumn(columnName, dataType);
      tempCol.IsIdentity = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new column
    /// </summary>
    public DbColumn AddIdentityColumn(string columnName, string dataType, bool isDescending)
    {
      DbColumn tempCol = this.AddIdentityColumn(columnName, dataType);
      tempCol.IsAscending = !isDescending;

      return tempCol;
    }
    /// <summary>
    /// Adds a computed column.
    /// </summary>
    /// <param name="computedText">The computed text.</param>
    /// <param name="isPersisted">if set to <c>true</c> the column is persisted.</param>
    public DbColumn AddComputedColumn(string columnName, string computedText, bool isPersisted)
    {
      // A computed column gets no data type; only its expression and persisted flag are recorded.
      DbColumn tempCol = this.AddColumn(columnName);
      tempCol.IsComputed = true;
      tempCol.ComputedText = computedText;
      tempCol.IsPersisted = isPersisted;

      return tempCol;
    }
    /// <summary>
    /// Adds a new Computed column.
    /// </summary>
    public DbColumn AddComputedColumn(string columnName, string computedText)
    {
      return AddComputedColumn(columnName, computedText, false);
    }
    /// <summary>
    /// Adds a new INT column
    /// </summary>
    public DbColumn AddIntColumn(string columnName, int defaultValue)
    {
      // int.ToString uses the current culture. Negative values therefore take that culture's minus
      // sign.
      return AddColumn(columnName, "INT", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new INT column
    /// </summary>
    public DbColumn AddIntColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "INT", isNullable);
    }
    /// <summary>
    /// Adds a new INT column
    /// </summary>
    public DbColumn AddIntColumn(string columnName, int defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddIntColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new SMALLINT column
    /// </summary>
    public DbColumn AddSmallIntColumn(string columnName, int defaultValue)
    {
      return AddColumn(columnName, "SMALLINT", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new SMALLINT column
    /// </summary>
    public DbColumn AddSmallIntColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "SMALLINT", isNullable);
    }
    /// <summary>
    /// Adds a new SMALLINT column
    /// </summary>
    public DbColumn AddSmallIntColumn(string columnName, int defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddSmallIntColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new TINYINT column
    /// </summary>
    public DbColumn AddTinyIntColumn(string columnName, int defaultValue)
    {
      return AddColumn(columnName, "TINYINT", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new TINYINT column
    /// </summary>
    public DbColumn AddTinyIntColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "TINYINT", isNullable);
    }
    /// <summary>
    /// Adds a new TINYINT column
    /// </summary>
    public DbColumn AddTinyIntColumn(string columnName, int defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddTinyIntColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new BIGINT column
    /// </summary>
    public DbColumn AddBigIntColumn(string columnName, long defaultValue)
    {
      return AddColumn(columnName, "BIGINT", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new BIGINT column
    /// </summary>
    public DbColumn AddBigIntColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "BIGINT", isNullable);
    }
    /// <summary>
    /// Adds a new BIGINT column
    /// </summary>
    public DbColumn AddBigIntColumn(string columnName, long defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddBigIntColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new BINARY column
    /// </summary>
    public DbColumn AddBinaryColumn(string columnName, string defaultValue, int dataLength)
    {
      return AddColumn(columnName, "BINARY", dataLength, defaultValue);
    }
    /// <summary>
    /// Adds a new VARBINARY column
    /// </summary>
    public DbColumn AddVarBinaryColumn(string columnName, string defaultValue, int dataLength)
    {
      return AddColumn(columnName, "VARBINARY", dataLength, defaultValue);
    }
    /// <summary>
    /// Adds a new IMAGE column
    /// </summary>
    public DbColumn AddImageColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "IMAGE", isNullable);
    }
    /// <summary>
    /// Adds a new IMAGE column
    /// </summary>
    public DbColumn AddImageColumn(string columnName)
    {
      return AddImageColumn(columnName, false);
    }
    /// <summary>
    /// Adds a new BIT column
    /// </summary>
    public DbColumn AddBitColumn(string columnName, bool defaultValue)
    {
      // BIT defaults are written as the literals "0" or "1", never as "True" or "False".
      string tempValue = "0";
      if (defaultValue) tempValue = "1";

      return AddColumn(columnName, "BIT", tempValue);
    }
    /// <summary>
    /// Adds a new BIT column
    /// </summary>
    public DbColumn AddBitColumn(string columnName, bool defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddBitColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new BIT column
    /// </summary>
    public DbColumn AddBitColumnNoDefault(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "BIT", isNullable);
    }
    /// <summary>
    /// Adds a new Char column
    /// </summary>
    public DbColumn AddCharColumn(string columnName, string defaultValue, int dataLength)
    {
      DbColumn tempCol = AddColumn(columnName, "CHAR", dataLength, defaultValue);
      // Only the overloads of the character types that take a default set HasForcedDefault. The
      // overloads without a default leave it unset.
      tempCol.HasForcedDefault = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new Char column
    /// </summary>
    public DbColumn AddCharColumn(string columnName, string defaultValue, int dataLength, bool isNullable)
    {
      DbColumn tempCol = AddCharColumn(columnName, defaultValue, dataLength);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new Char column
    /// </summary>
    public DbColumn AddCharColumn(string columnName, int dataLength, bool isNullable)
    {
      return AddColumn(columnName, "CHAR", dataLength, isNullable);
    }
    /// <summary>
    /// Adds a new NCHAR column
    /// </summary>
    public DbColumn AddNCharColumn(string columnName, string defaultValue, int dataLength)
    {
      DbColumn tempCol = AddColumn(columnName, "NCHAR", dataLength, defaultValue);
      tempCol.HasForcedDefault = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NCHAR column
    /// </summary>
    public DbColumn AddNCharColumn(string columnName, string defaultValue, int dataLength, bool isNullable)
    {
      DbColumn tempCol = AddNCharColumn(columnName, defaultValue, dataLength);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NCHAR column
    /// </summary>
    public DbColumn AddNCharColumn(string columnName, int dataLength, bool isNullable)
    {
      return AddColumn(columnName, "NCHAR", dataLength, isNullable);
    }
    /// <summary>
    /// Adds a new VARCHAR column
    /// </summary>
    public DbColumn AddVarCharColumn(string columnName, string defaultValue, int dataLength)
    {
      DbColumn tempCol = AddColumn(columnName, "VARCHAR", dataLength, defaultValue);
      tempCol.HasForcedDefault = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new VARCHAR column
    /// </summary>
    public DbColumn AddVarCharColumn(string columnName, string defaultValue, int dataLength, bool isNullable)
    {
      DbColumn tempCol = AddVarCharColumn(columnName, defaultValue, dataLength);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new VARCHAR column
    /// </summary>
    public DbColumn AddVarCharColumn(string columnName, int dataLength, bool isNullable)
    {
      return AddColumn(columnName, "VARCHAR", dataLength, isNullable);
    }
    /// <summary>
    /// Adds a new NVARCHAR column
    /// </summary>
    public DbColumn AddNVarCharColumn(string columnName, string defaultValue, int dataLength)
    {
      DbColumn tempCol = AddColumn(columnName, "NVARCHAR", dataLength, defaultValue);
      tempCol.HasForcedDefault = true;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NVARCHAR column
    /// </summary>
    public DbColumn AddNVarCharColumn(string columnName, string defaultValue, int dataLength, bool isNullable)
    {
      DbColumn tempCol = AddNVarCharColumn(columnName, defaultValue, dataLength);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NVARCHAR column
    /// </summary>
    public DbColumn AddNVarCharColumn(string columnName, int dataLength, bool isNullable)
    {
      return AddColumn(columnName, "NVARCHAR", dataLength, isNullable);
    }
    /// <summary>
    /// Adds a new TEXT column
    /// </summary>
    public DbColumn AddTextColumn(string columnName, string defaultValue)
    {
      return AddColumn(columnName, "TEXT", defaultValue);
    }
    /// <summary>
    /// Adds a new TEXT column
    /// </summary>
    public DbColumn AddTextColumn(string columnName, string defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddTextColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new TEXT column
    /// </summary>
    public DbColumn AddTextColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "TEXT", isNullable);
    }
    /// <summary>
    /// Adds a new NTEXT column
    /// </summary>
    public DbColumn AddNTextColumn(string columnName, string defaultValue)
    {
      return AddColumn(columnName, "NTEXT", defaultValue);
    }
    /// <summary>
    /// Adds a new NTEXT column
    /// </summary>
    public DbColumn AddNTextColumn(string columnName, string defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddNTextColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NTEXT column
    /// </summary>
    public DbColumn AddNTextColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "NTEXT", isNullable);
    }
    /// <summary>
    /// Adds a new UNIQUEIDENTIFIER column
    /// </summary>
    public DbColumn AddUniqueIdentifierColumn(string columnName)
    {
      return AddColumn(columnName, "UNIQUEIDENTIFIER");
    }
    /// <summary>
    /// Adds a new UNIQUEIDENTIFIER column
    /// </summary>
    public DbColumn AddUniqueIdentifierColumn(string columnName, string defaultValue)
    {
      DbColumn tempCol = AddUniqueIdentifierColumn(columnName);
      tempCol.ColumnDefault = defaultValue;

      return tempCol;
    }
    /// <summary>
    /// Adds a new UNIQUEIDENTIFIER column
    /// </summary>
    public DbColumn AddUniqueIdentifierColumn(string columnName, string defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddUniqueIdentifierColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new UNIQUEIDENTIFIER column
    /// </summary>
    public DbColumn AddUniqueIdentifierColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "UNIQUEIDENTIFIER", isNullable);
    }
    /// <summary>
    /// Adds a new SQL_VARIANT column
    /// </summary>
    public DbColumn AddSqlVariantColumn(string columnName, object defaultValue, int dataLength)
    {
      // Throws NullReferenceException when defaultValue is null, because ToString is called on it
      // directly.
      return AddColumn(columnName, "SQL_VARIANT", dataLength, defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new SQL_VARIANT column
    /// </summary>
    public DbColumn AddSqlVariantColumn(string columnName, object defaultValue, int dataLength, bool isNullable)
    {
      DbColumn tempCol = AddSqlVariantColumn(columnName, defaultValue, dataLength);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new SQL_VARIANT column
    /// </summary>
    public DbColumn AddSqlVariantColumn(string columnName, int dataLength, bool isNullable)
    {
      return AddColumn(columnName, "SQL_VARIANT", dataLength, isNullable);
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, DateTime defaultValue)
    {
      // The format string comes from the dictionary, so the text of the default depends on the
      // dictionary that DbDictionaryFactory returns.
      string tempValue = DbDictionaryFactory.Dictionary().DateTimeFormat;
      return AddColumn(columnName, "DATETIME", defaultValue.ToString(tempValue));
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, string defaultValue)
    {
      return AddColumn(columnName, "DATETIME", defaultValue);
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "DATETIME", isNullable);
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, DateTime defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddDateTimeColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, int defaultValue)
    {
      // The int is read as DateTime ticks, which are 100 ns units from 0001-01-01. For example,
      // 10,000,000 becomes 0001-01-01 00:00:01. A negative value throws
      // ArgumentOutOfRangeException.
      return AddDateTimeColumn(columnName, new DateTime(Convert.ToInt64(defaultValue)));
    }
    /// <summary>
    /// Adds a new DATETIME column
    /// </summary>
    public DbColumn AddDateTimeColumn(string columnName, int defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddDateTimeColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, DateTime defaultValue)
    {
      string tempValue = DbDictionaryFactory.Dictionary().DateTimeFormat;
      return AddColumn(columnName, "SMALLDATETIME", defaultValue.ToString(tempValue));
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, string defaultValue)
    {
      return AddColumn(columnName, "SMALLDATETIME", defaultValue);
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "SMALLDATETIME", isNullable);
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, DateTime defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddSmallDateTimeColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, int defaultValue)
    {
      // Same ticks conversion as for DATETIME: an int is at most about 214 seconds past
      // 0001-01-01.
      return AddSmallDateTimeColumn(columnName, new DateTime(Convert.ToInt64(defaultValue)));
    }
    /// <summary>
    /// Adds a new SMALLDATETIME column
    /// </summary>
    public DbColumn AddSmallDateTimeColumn(string columnName, int defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddSmallDateTimeColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new TIMESTAMP column
    /// </summary>
    public DbColumn AddTimeStampColumn(string columnName)
    {
      return AddColumn(columnName, "TIMESTAMP");
    }
    /// <summary>
    /// Adds a new TIMESTAMP column
    /// </summary>
    public DbColumn AddTimeStampColumn(string columnName, bool isNullable)
    {
      DbColumn tempCol = this.AddTimeStampColumn(columnName);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new ROWVERSION column
    /// </summary>
    public DbColumn AddRowVersionColumn(string columnName)
    {
      return AddColumn(columnName, "ROWVERSION");
    }
    /// <summary>
    /// Adds a new ROWVERSION column
    /// </summary>
    public DbColumn AddRowVersionColumn(string columnName, bool isNullable)
    {
      DbColumn tempCol = AddRowVersionColumn(columnName);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, decimal defaultValue, int precision, int scale)
    {
      // decimal.ToString keeps trailing zeros and follows the current culture. For example, 1.50m
      // gives "1.50" where '.' is the decimal separator, and "1,50" where ',' is.
      return AddColumn(columnName, "DECIMAL", defaultValue.ToString(), precision, scale);
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, decimal defaultValue, bool isNullable, int precision, int scale)
    {
      DbColumn tempCol = AddDecimalColumn(columnName, defaultValue, precision, scale);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, bool isNullable, int precision, int scale)
    {
      return AddColumn(columnName, "DECIMAL", isNullable, precision, scale);
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, decimal defaultValue)
    {
      return AddColumn(columnName, "DECIMAL", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, decimal defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddDecimalColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new DECIMAL column
    /// </summary>
    public DbColumn AddDecimalColumn(string columnName, bool isNullable)
    {
      // The default precision and scale are 18 and 0 when none are given.
      return AddColumn(columnName, "DECIMAL", isNullable, 18, 0);
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, double defaultValue, int precision)
    {
      // The scale is always 0 for FLOAT; only the precision is recorded.
      return AddColumn(columnName, "FLOAT", defaultValue.ToString(), precision, 0);
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, double defaultValue, bool isNullable, int precision)
    {
      DbColumn tempCol = AddFloatColumn(columnName, defaultValue, precision);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, bool isNullable, int precision)
    {
      return AddColumn(columnName, "FLOAT", isNullable, precision, 0);
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, double defaultValue)
    {
      return AddColumn(columnName, "FLOAT", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, double defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddFloatColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new FLOAT column
    /// </summary>
    public DbColumn AddFloatColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "FLOAT", isNullable);
    }
    /// <summary>
    /// Adds a new REAL column
    /// </summary>
    public DbColumn AddRealColumn(string columnName, double defaultValue)
    {
      return AddColumn(columnName, "REAL", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new REAL column
    /// </summary>
    public DbColumn AddRealColumn(string columnName, double defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddRealColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new REAL column
    /// </summary>
    public DbColumn AddRealColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "REAL", isNullable);
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, decimal defaultValue, int precision, int scale)
    {
      return AddColumn(columnName, "NUMERIC", defaultValue.ToString(), precision, scale);
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, decimal defaultValue, bool isNullable, int precision, int scale)
    {
      DbColumn tempCol = AddNumericColumn(columnName, defaultValue, precision, scale);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, bool isNullable, int precision, int scale)
    {
      return AddColumn(columnName, "NUMERIC", isNullable, precision, scale);
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, decimal defaultValue)
    {
      return AddColumn(columnName, "NUMERIC", defaultValue.ToString());
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, decimal defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddNumericColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new NUMERIC column
    /// </summary>
    public DbColumn AddNumericColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "NUMERIC", isNullable);
    }
    /// <summary>
    /// Adds a new MONEY column
    /// </summary>
    public DbColumn AddMoneyColumn(string columnName, decimal defaultValue)
    {
      // Math.Round with 4 places uses banker's rounding, so 1.23445m becomes 1.2344 and 1.23455m
      // becomes 1.2346. The string.Format wrapper adds nothing to the text that ToString produces.
      return AddColumn(columnName, "MONEY", string.Format("{0}", Math.Round(defaultValue, 4).ToString()));
    }
    /// <summary>
    /// Adds a new MONEY column
    /// </summary>
    public DbColumn AddMoneyColumn(string columnName, decimal defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddMoneyColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new MONEY column
    /// </summary>
    public DbColumn AddMoneyColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "MONEY", isNullable);
    }
    /// <summary>
    /// Adds a new SMALLMONEY column
    /// </summary>
    public DbColumn AddSmallMoneyColumn(string columnName, decimal defaultValue)
    {
      return AddColumn(columnName, "SMALLMONEY", string.Format("{0}", Math.Round(defaultValue, 4).ToString()));
    }
    /// <summary>
    /// Adds a new SMALLMONEY column
    /// </summary>
    public DbColumn AddSmallMoneyColumn(string columnName, decimal defaultValue, bool isNullable)
    {
      DbColumn tempCol = AddSmallMoneyColumn(columnName, defaultValue);
      tempCol.IsNullable = isNullable;

      return tempCol;
    }
    /// <summary>
    /// Adds a new SMALLMONEY column
    /// </summary>
    public DbColumn AddSmallMoneyColumn(string columnName, bool isNullable)
    {
      return AddColumn(columnName, "SMALLMONEY", isNullable);
    }
    /// <summary>
    /// Provides the same functionality as the Item interface, only it provides a single concise call to the Columns[8].ColumnDefault parameter
    /// </summary>
    /// <param name="index">The index.</param>
    /// <returns></returns>
    public DbColumn Column(int index)
    {
      // ElementAt throws ArgumentOutOfRangeException for an index outside 0 to Count-1, the same
      // as the indexer.
      return this.ElementAt(index);
    }
    /// <summary>
    /// Provides a convenience function to search for specific column in the collection
    /// </summary>
    /// <param name="column">The column.</param>
    /// <returns></returns>
    public bool Find(DbColumn column)
    {
      // Contains uses DbColumn's Equals, which is reference equality unless DbColumn overrides it.
      return this.Contains(column);
    }
    /// <summary>
    /// Extracts the specified column from the collection
    /// </summary>
    /// <param name="columnName">Name of the column.</param>
    /// <returns></returns>
    public DbColumn Extract(string columnName)
    {
      // Only the argument is trimmed; stored names are compared as they are, ignoring case.
      // Returns null when nothing matches, the first match when names repeat, and throws when
      // columnName is null or a stored ColumnName is null.
      return this.FirstOrDefault(o => o.ColumnName.Equals(columnName.Trim(), StringComparison.InvariantCultureIgnoreCase));
    }
    #endregion
  }
}
