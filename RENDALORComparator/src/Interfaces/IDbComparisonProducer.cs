using System;
using System.Collections.Generic;

using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Compares a table definition held in memory with its live counterpart and collects the SQL
    /// needed to bring the live table in line.
    /// </summary>
    public interface IDbComparisonProducer
    {

        /// <summary>
        /// Names the database family this producer serves, matching the importer's DbName so the
        /// two can be paired.
        /// </summary>
        string DbName
        {
            get;
        }

        /// <summary>
        /// Compare the primary constraints and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns>    
        int ComparePrimaryConstraint( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Compare the unique key constraints and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns>    
        int CompareUniqueConstraints( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Compare the index constraints and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns> 
        int CompareIndexes( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Compare the check constraints and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns> 
        int CompareCheckConstraints( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Compare the referential constraints and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns>     
        int CompareReferentialConstraints( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Compare the extended properties and return a count of changes.
        /// </summary>
        /// <param name="newTable">Table to compare.</param>
        /// <param name="oldTable">Table to compare against.</param>
        /// <returns>Count of changes made between the tables.</returns>   
        int CompareExtendedProperties(DbTable newTable, DbTable oldTable);

        /// <summary>
        /// Executes a comparison between the in memory table objects.
        /// </summary>
        /// <param name="newTable">In memory table object to be compared against.</param>
        /// <param name="oldTable">Live table columns to compare against.</param>
        IEnumerable<String> DoComparison( DbTable newTable, DbTable oldTable );

        /// <summary>
        /// Executes a comparison between the in memory table objects.
        /// </summary>
        /// <param name="newTable">In memory table object to be compared against.</param>
        /// <param name="oldTable">Live table columns to compare against.</param>
        /// <param name="defaultDatabase">Optional default database.</param>
        IEnumerable<String> DoComparison( DbTable newTable, DbTable oldTable, String defaultDatabase );

        /// <summary>
        /// Gets the Alteration sql based on automatic updates that can be applied 
        /// to the live tables.
        /// </summary>
        IEnumerable<String> AlterationSql
        {
            // Holds the statements gathered by the comparisons; the producer accumulates them, so
            // read it after DoComparison has run.
            get;
        }

        /// <summary>
        /// Removes all the objects that have been flagged to delete.
        /// </summary>
        void ProcessMarkedForDeath();  

    }

}
