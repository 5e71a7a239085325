using System;

using RENDALOR.Comparator.Core;
using System.Collections.ObjectModel;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Lookup of data type facts for one database family. Most queries come in pairs, one by type
    /// name and one by xtype number, and both forms of a pair should give the same answer for the
    /// same type.
    /// </summary>
    public interface IDbDictionary
    {
        /// <summary>
        /// Does the datatype require a collation.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>true if the datatype requires collation.</returns>
        bool RequiresCollation( String dataName );

        /// <summary>
        /// Does the datatype require a collation.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>true if the datatype requires collation.</returns>
        bool RequiresCollation( int xType );

        /// <summary>
        /// Does the datatype require a length.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>true if the datatype requires a length.</returns>
        bool RequiresLength( String dataName );

        /// <summary>
        /// Does the datatype require a length.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>true if the datatype requires a length.</returns>
        bool RequiresLength( int xType );

        /// <summary>
        /// Does the datatype require a precision.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>true if the datatype requires a precision.</returns>
        bool RequiresPrecision( String dataName );

        /// <summary>
        /// Does the datatype require a precision.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>true if the datatype requires a precision.</returns>
        bool RequiresPrecision( int xType );

        /// <summary>
        /// Determines if the datatype is unicode.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>true if the datatype is unicode.</returns>
        bool IsUnicodeType( String dataName );

        /// <summary>
        /// Determines if the datatype is unicode.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>true if the datatype is unicode.</returns>
        bool IsUnicodeType( int xType );

        /// <summary>
        /// Default precision for the given datatype.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The datatypes default precision.</returns>
        int DefaultPrecision( String dataName );

        /// <summary>
        /// Default precision for the given datatype.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>The datatypes default precision.</returns>
        int DefaultPrecision( int xType );

        /// <summary>
        /// Default scale for the given datatype.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The datatypes default scale.</returns>
        int DefaultScale( String dataName );

        /// <summary>
        /// Default scale for the given datatype.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>The datatypes default scale.</returns>
        int DefaultScale( int xType );

        /// <summary>
        /// Maximum scale for the given datatype.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The datatypes default maximum scale.</returns>
        int MaximumScale( String dataName );

        /// <summary>
        /// Maximum scale for the given datatype.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>The datatypes default maximum scale.</returns>
        int MaximumScale( int xType );

        /// <summary>
        /// Maximum precision for the given datatype.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The datatypes default maximum precision.</returns>
        int MaximumPrecision( String dataName );

        /// <summary>
        /// Maximum precision for the given datatype.
        /// </summary>
        /// <param name="xType">xtype of the datatype.</param>
        /// <returns>The datatypes default maximum precision.</returns>
        int MaximumPrecision( int xType );

        /// <summary>
        /// Gets the xtype for the datatype.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The xtype.</returns>
        int XType( String dataName );

        /// <summary>
        /// Gets the datatype from the xtype.
        /// </summary>
        /// <param name="xType">The xtype number.</param>
        /// <returns>the datatype name.</returns>
        String DataName( int xType );

        /// <summary>
        /// Gets the xtype group.
        /// </summary>
        /// <param name="xType">The xtype number.</param>
        /// <returns>The xtype group the data type belongs to.</returns>
        XTypeGroups XTypeGroup( int xType );

        /// <summary>
        /// Gets the default value for the data type.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The default value for the data type.</returns>
        String DefaultValue( String dataName );

        /// <summary>
        /// Gets the default value for the data type.
        /// </summary>
        /// <param name="xType">The xtype number.</param>
        /// <returns>The default value for the data type.</returns>
        String DefaultValue( int xType );

        /// <summary>
        /// Gets the default column length based on the data type.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>The default length for the type.</returns>
        int DefaultLength( String dataName );

        /// <summary>
        /// Gets the default column length based on the data type.
        /// </summary>
        /// <param name="xType">The xtype number.</param>
        /// <returns>The default length for the type.</returns>
        int DefaultLength( int xType );

        /// <summary>
        /// Determines if the data type requires quotes when used within a sql statement.
        /// </summary>
        /// <param name="dataName">The datatype name.</param>
        /// <returns>true if the type requires quotes.</returns>
        bool RequiresQuotes( String dataName );

        /// <summary>
        /// Determines if the data type requires quotes when used within a sql statement.
        /// </summary>
        /// <param name="xType">The xtype number.</param>
        /// <returns>true if the type requires quotes.</returns>
        bool RequiresQuotes( int xType );

        /// <summary>
        /// Determines if the column is allowed to have a default value.
        /// </summary>
        /// <param name="column">The column to test against.</param>
        bool AllowsDefault( DbColumn column );

        /// <summary>
        /// Determines if the column can be an identity column.
        /// </summary>
        /// <param name="column">The column to test against.</param>
        bool CanBeIdentity( DbColumn column  );

        /// <summary>
        /// Adds a data type entry to the dictionary; the entries are what the name and xtype
        /// lookups are answered from.
        /// </summary>
        void AddEntry( DbDictionaryEntry entry );

        /// <summary>
        /// Returns the entry at the given position in Entries, not the entry whose xtype equals the
        /// argument.
        /// </summary>
        DbDictionaryEntry Entry( int index );

        /// <summary>
        /// Gets the data type entries.
        /// </summary>
        Collection< DbDictionaryEntry > Entries
        {
            // The live collection of entries, so callers can add to or change the dictionary
            // through it.
            get;
        }

        /// <summary>
        /// Gets the minimum column length requirment for a varchar field 
        /// based on the SQL Server version (see http://msdn.microsoft.com/en-us/library/ms190196.aspx)
        /// </summary>
        int MinimumColumnLength
        {
            // The minimum length depends on the target server version, so it is a property of the
            // dictionary rather than a fixed constant.
            get;
        }

        /// <summary>
        /// Gets the conversion string to be used to covert a datetime value to a string.
        /// </summary>
        String DateTimeFormat
        {
            // Format used when turning datetime values into strings in generated SQL, so literals
            // parse the same way on the server.
            get;
        }
    } // End Interface IDbDictionary -------------------------------------------------------------

} // End namespace RENDALOR.Comparator.Interfaces ---------------------------------------------------
