using System;
using System.Data.SqlClient;


using RENDALOR.Comparator;
using RENDALOR.Comparator.Core;

using System.Data.Sql;

namespace RENDALOR.Comparator.Interfaces
{
    /// <summary>
    /// Interface for the SQL Importer
    /// </summary>
    public interface ISQLImporter
    {

        /// <summary>
        /// Gets the data directory
        /// </summary>
        String DataDirectory
        {
            // Directory the script files to import are read from.
            get;
            // Settable so the script location can be chosen before importing begins.
            set;
        }

        /// <summary>
        /// Sets up the importer using the connection string.
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        void Setup( String connectionString );

        /// <summary>
        /// Import an individual file.
        /// </summary>
        /// <param name="filename">The file to import.</param>
        void ImportFromFile( String filename );

        /// <summary>
        /// Import StoredProcedures.
        /// </summary>
        /// <param name="fileList">The list of files to be imported.</param>
        /// <returns>Count of the objects imported.</returns>
        int ImportStoredProcedure( SQLFileList fileList );

        /// <summary>
        /// Import Triggers.
        /// </summary>
        /// <param name="fileList">The list of files to be imported.</param>
        /// <returns>Count of the objects imported.</returns>
        int ImportTrigger( SQLFileList fileList );

        /// <summary>
        /// Import Views.
        /// </summary>
        /// <param name="fileList">The list of files to be imported.</param>
        /// <returns>Count of the objects imported.</returns>
        int ImportView( SQLFileList fileList );

        /// <summary>
        /// Import General Misc scripts.
        /// </summary>
        /// <param name="fileList">The list of files to be imported.</param>
        /// <returns>Count of the objects imported.</returns>
        int ImportGeneral( SQLFileList fileList );


        /// <summary>
        /// Import Function scripts.
        /// </summary>
        /// <param name="fileList">The list of files to be imported.</param>
        /// <returns>Count of the objects imported.</returns>
        int ImportFunction(SQLFileList fileList);

        /// <summary>
        /// Drop a given stored procedure.
        /// </summary>
        /// <param name="name">The stored procedure name to drop.</param>
        void DropStoredProcedure( String name );

        /// <summary>
        /// Drop a given trigger.
        /// </summary>
        /// <param name="name">The trigger name to drop.</param>
        void DropTrigger( String name );

        /// <summary>
        /// Drop a given view.
        /// </summary>
        /// <param name="name">The view name to drop.</param>
        void DropView( String name );

        /// <summary>
        /// Drop a given function.
        /// </summary>
        /// <param name="name">The function name to drop.</param>
        void DropFunction(String name);

    } // End Interface ISqlImporter ---------------------------------------------------------------
}
