using System;

using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;
using System.Data.SqlClient;

using System.Collections.ObjectModel;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Interface for importing tables.
    /// </summary>
    public interface IDbTableImporter
    {
        /// <summary>
        /// Imports a table.
        /// </summary>
        /// <param name="tableName">The table name to import.</param>
        /// <param name="databaseName">The database name to import the table from.</param>
        /// <param name="collation">The database collation.</param>
        /// <returns>The newly imported table.</returns>
        DbTable Import( String tableName, String databaseName, String collation );


        /// <summary>
        /// Gets the column id.
        /// </summary>
        /// <param name="tableName">Name of the table.</param>
        /// <param name="columnName">Name of the column.</param>
        Int32 ColumnId( String tableName, String columnName );

        /// <summary>
        /// Gets a list of referential constraints referenced to the supplied column.
        /// </summary>
        /// <param name="tableName">The table the column is a member of.</param>
        /// <param name="columnId">The column id.</param>
        /// <returns>A referential constraint list.</returns>
        Collection< ReferentialConstraint > ColumnForeignKeys( String tableName, int columnId );

        /// <summary>
        /// Gets a list of referential constraints referenced to the supplied constraint.
        /// </summary>
        /// <param name="tableName">The table the constraint is a member of.</param>
        /// <param name="primaryKey">The constraint.</param>
        /// <returns>A referential constraint list.</returns>
        Collection< ReferentialConstraint > ConstraintForeignKeys( String tableName, UniqueKeyConstraint primaryKey );

        /// <summary>
        /// Gets a drop constraint clause for each constraint associated to the supplied column.
        /// </summary>
        /// <param name="column">The column the constraints are member of.</param>
        /// <param name="defaultOnly">Drop only default constraints.</param>
        /// <returns>A list of drop constraint clauses.</returns>
        Collection< String > DropLiveColumnConstraints( DbColumn column, bool defaultOnly );

        /// <summary>
        /// Gets a drop constraint clause for each contraint associated to the check constraints
        /// on the supplied table.
        /// </summary>
        /// <param name="tableName">The table to work with.</param>
        /// <returns>A list of drop constraint clauses.</returns>
        Collection< String > DropLiveTableCheckConstraints( String tableName );

        /// <summary>
        /// Gets all indexes associated to the supplied column.
        /// </summary>
        /// <param name="table">The table the column is a member of.</param>
        /// <param name="column">The column to work with.</param>
        /// <param name="indexes">Index clause list.</param>
        /// <param name="constraints">Constraint list clause list.</param>
        void ColumnIndexes( DbTable table, DbColumn column, ref Collection< String > indexes, ref Collection< String > constraints );

        /// <summary>
        /// Determines if the index name has been allocated to a unique key constraint.
        /// </summary>
        /// <param name="indexName">Index name to work with.</param>
        /// <returns>true if the index name is a unique key constraint.</returns>
        bool IsUniqueKeyConstraint( String indexName );

        /// <summary>
        /// Determines if the index exists.
        /// </summary>
        /// <param name="indexName">Index name to work with.</param>
        /// <returns>true if the index exists.</returns>
        bool IndexExists( String indexName );

        /// <summary>
        /// The record count of the supplied table.
        /// </summary>
        /// <param name="tableName">The table to count the records for.</param>
        /// <returns>The tables record count.</returns>
        int RecordCount( String tableName );

        /// <summary>
        /// The database family associated to this table importer.
        /// </summary>
        String DbName
        {
            // Names the database family this importer reads from, matching the comparison
            // producer's DbName.
            get;
        }

    } // End Interface IDbTableImporter -------------------------------------------------------------

} // End Namespace RENDALOR.Comparator.Interfaces --------------------------------------------------------
