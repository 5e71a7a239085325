using System;

using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Produces create statements for a table: the table itself, its indexes and its extended
    /// properties.
    /// </summary>
    public interface IDbTxtProducer
    {
        /// <summary>
        /// Returns the createa table sql statement for the given table.
        /// </summary>
        /// <param name="table">Table to produce the create table statement for.</param>
        /// <returns>The create table statement.</returns>
        String CreateTable( DbTable table );

        /// <summary>
        /// Returns the create index statements for the given table.
        /// </summary>
        /// <param name="table">Table to produce the create index statements for.</param>
        /// <returns>The create index statements.</returns>
        String CreateIndexes( DbTable table );

        /// <summary>
        /// Gets the create extended properties clauses.
        /// </summary>
        /// <param name="table">Table to produce the extended property clauses for.</param>
        /// <returns>The create extended property clause.</returns>
        String CreateExtendedProperties( DbTable table );



        /// <summary>
        /// Produces the required txt output.
        /// </summary>
        /// <param name="table">Table definition.</param>
        /// <returns>Table create statement.</returns>
        String DoExport( DbTable table );


        /// <summary>
        /// Exports the table definition to disk.
        /// </summary>
        /// <param name="filename">The output file.</param>
        /// <param name="table">Table definition.</param>
        void DoExportToDisk( String filename, DbTable table );

    }
}
