using System;

using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Builds individual SQL clauses for columns, indexes, constraints, triggers and extended
    /// properties. Each method returns text only and changes nothing in the database.
    /// </summary>
    public interface IDbGenerator
    {
        #region Common

        /// <summary>
        /// Gets the default value of a column.
        /// </summary>
        /// <param name="column">The column to get the default value for.</param>
        /// <returns>The default value of the column.</returns>
        String ColumnDefaultValue( DbColumn column );

        #endregion // Common

        #region Columns

        /// <summary>
        /// Gets an alter column clause for migrating a column from one state to another..
        /// </summary>
        /// <param name="newColumn">The new column state.</param>
        /// <param name="oldColumn">The old column state.</param>
        /// <returns>A valid SQL alter column clause.</returns>
        String AlterColumnDefinition( DbColumn newColumn, DbColumn oldColumn );

        /// <summary>
        /// Gets a drop column clause for the specified column.
        /// </summary>
        /// <param name="column">The column to drop.</param>
        /// <returns>A valid SQL drop column clause.</returns>
        String DropColumnDefinition( DbColumn column );

        /// <summary>
        /// Gets an add column clause for the specified column.
        /// </summary>
        /// <param name="column">The column to add.</param>
        /// <returns>A valid SQL add column clause.</returns>
        String AddColumnDefinition( DbColumn column );

        #endregion // Columns --------------------------------------------------
    
        #region Indexes

        /// <summary>
        /// Gets a drop index clause for the supplied index.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <param name="indexName">The index to drop.</param>
        /// <returns>A valid drop index clause.</returns>
        String DropIndexDefinition( String tableName, String indexName );

        #endregion // Indexes --------------------------------------------------

        #region Constraints

        /// <summary>
        /// Gets the drop constraint clause for the supplied constraint.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <param name="constraint">The constraint name.</param>
        /// <returns>A valid drop constraint clause.</returns>
        String DropConstraintDefinition( String tableName, String constraint );

        /// <summary>
        /// Gets a valid add unique constraint clause for the supplied table.
        /// </summary>
        /// <param name="table">The table to work with.</param>
        /// <param name="constraint">The unique key to add.</param>
        /// <returns>A valid add unique constraint clause.</returns>
        String AddUniqueConstraintDefinition( DbTable table, UniqueKeyConstraint constraint );

        /// <summary>
        /// Gets a valid add index constraint clause for the supplied table.
        /// </summary>
        /// <param name="table">The table to work with.</param>
        /// <param name="index">The index to add.</param>
        /// <returns>A valid add index clause.</returns>
        String AddIndexConstraintDefinition( DbTable table, DbIndex index );

        /// <summary>
        /// Gets a valid add primary key clause for the supplied table.
        /// </summary>
        /// <param name="table">The table to work with.</param>
        /// <returns>A valid add primary key clause.</returns>
        String AddPrimaryConstraintDefinition( DbTable table );

        /// <summary>
        /// Gets a valid add referential constraint clause.
        /// </summary>
        /// <param name="constraint">The referential constraint to add.</param>
        /// <returns>A valid add refrential constraint clause.</returns>
        String AddReferentialConstraintDefinition( ReferentialConstraint constraint );

        /// <summary>
        /// Gets a valid add check constraint clause for the supplied table.
        /// </summary>
        /// <param name="tableName">The table name to work with.</param>
        /// <param name="constraint">The check constraint to add.</param>
        /// <returns>A valid add check constraint clause.</returns>
        String AddCheckConstraintDefinition( String tableName, DbCheckConstraint constraint );

        #endregion // Constraints --------------------------------------------

        #region Triggers

        /// <summary>
        /// Enable all triggers for the given table.
        /// </summary>
        /// <param name="tableName">The table name to enable triggers for.</param>
        /// <returns>A valid SQL clause to enable all triggers on the tabel.</returns>
        String EnableAllTriggerDefinition( String tableName );

        /// <summary>
        /// Disable all triggers for the given table.
        /// </summary>
        /// <param name="tableName">The table name to desable triggers for.</param>
        /// <returns>A valid SQL clause to disable all triggers on the tabel.</returns>        
        String DisableAllTriggerDefinition( String tableName );

        #endregion //Triggers

        #region Extended Properties

        /// <summary>
        /// Adds an extended property to the column.
        /// </summary>
        /// <param name="column">The column to work with.</param>
        /// <param name="value">The extended property to add.</param>
        /// <returns>A valid SQL clause to add an extended property to the table.</returns>
        String AddExtendedProperty( DbColumn column, ExtendedProperty value );

        /// <summary>
        /// Updates an extended property on a column.
        /// </summary>
        /// <param name="column">The column to work with.</param>
        /// <param name="value">The extended property to update.</param>
        /// <returns>A valid SQL clause to update an extended property on a table.</returns>
        String UpdateExtendedProperty( DbColumn column, ExtendedProperty value );

        /// <summary>
        /// Drop the extended property.
        /// </summary>
        /// <param name="column">The column to work with.</param>
        /// <param name="value">The extended property to drop.</param>
        /// <returns>A valid SQL clause to drop the extended property from a table.</returns> 
        String DropExtendedProperty( DbColumn column, ExtendedProperty value );

        #endregion // Extended Properties

    } // End Interface IDbGenerator --------------------------------------------
}
