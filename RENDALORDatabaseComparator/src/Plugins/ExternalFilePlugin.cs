/*
 * Database plugin that loads a set of SQL file lists from an XML file in the install data
 * directory and passes each list to the MSSQL importer according to its file type. Init creates
 * both importers and points the SQL importer at the DataDir install property; Setup must then hand
 * the connection string to both the base plugin and the importer before Execute runs. Execute
 * parses the XML into m_files and, unless TestMode is set, ImportExternalFiles walks those lists.
 * When importing triggers, it can first drop database triggers that the trigger list does not
 * name.
 */
using System.Collections.Generic;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Engines.MSSQL;
using RENDALOR.Database.Comparator.Xml;

using log4net;
using RENDALOR.Database.Comparator.Interfaces;
using System;
using System.Data.SqlClient;

namespace RENDALOR.Database.Comparator.Plugins
{
    public class ExternalFilePlugin : SkeletonDbPlugin
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ExternalFilePlugin));

        /// <summary>
        /// The SQL importer holds both the connection given in Setup and the data directory used to
        /// locate the XML file.
        /// </summary>
        private ISQLImporter m_sqlImporter;
        private ExternalFileXMLImporter m_xmlImporter;

        private ExternalFiles m_files;

        public ExternalFilePlugin()
            : base( "ExternalFilePlugin", PluginType.Database ) 
        {
            // The base constructor has already run Init(name, type), so this call creates the
            // options, mappings and conditions collections a second time before building the
            // importers.
            Init();
        }

        public override void Init()
        {
            base.Init();
            m_xmlImporter = new ExternalFileXMLImporter();
            m_sqlImporter = new MSSQLImporter();
            m_sqlImporter.DataDirectory = GlobalInstallProperties.Instance().Property("DataDir").Value;
        }

        public override void Setup(string connectionString)
        {
            base.Setup(connectionString);
            m_sqlImporter.Setup(ConnectionString);
        }

        public override string Execute(object sender)
        {
            if (m_xmlImporter == null)
                throw new System.NullReferenceException("xmlImporter null reference");

            // The FileName option is appended directly to DataDirectory, so the directory value
            // must end with a path separator; for example, 'data\' plus 'scripts.xml' gives
            // 'data\scripts.xml'. A missing FileName option throws KeyNotFoundException.
            string xmlFile = m_sqlImporter.DataDirectory + Options["FileName"];

            m_files = m_xmlImporter.DoImport(xmlFile);

            // In test mode the XML is still parsed, so format errors still surface, but nothing is
            // imported; the returned string is empty in both modes.
            if( !TestMode )  
                ImportExternalFiles();

            return string.Empty;
        }

        private void ImportExternalFiles()
        {
            if (m_files == null)
                throw new System.NullReferenceException("files null reference");

            // Per-type running totals of the counts returned by the importer calls.
            int functionsImported = 0;
            int spImported = 0;
            int triggersImported = 0;
            int viewsImported = 0;
            int miscImported = 0;
            int userImported = 0;

            // This check comes after the m_files check, so a missing file list still throws even
            // when no importer is set.
            if (m_sqlImporter == null)
            {
                log.Debug("No external file importer defined, skipping");
                return;
            }

            // Lists are processed in XML order, and each import is wrapped separately so a failure
            // in one list is logged as a warning while the remaining lists still run. A list whose
            // file type has no case below is skipped without a message.
            for (int i = 0; i < m_files.Count; i++)
            {
                SQLFileList list = m_files.List(i);
                switch (list.FileType)
                {
                    case SQLFileType.Function:
                        try
                        {
                            functionsImported += m_sqlImporter.ImportFunction(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing functions", ex);
                        }
                        break;
                    case SQLFileType.StoredProcedure:
                        try
                        {
                            spImported += m_sqlImporter.ImportStoredProcedure(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing stored procedures", ex);
                        }
                        break;
                    case SQLFileType.Trigger:
                        try
                        {
                            // Old triggers are removed only when the RemoveUnusedTriggers option
                            // is given.
                            if (Options.ContainsKey("RemoveUnusedTriggers"))
                                RemoveUnusedTriggers(list);
                            // Stale triggers are dropped before the new ones are imported, inside
                            // the same try block, so a failure while removing skips the import of
                            // this trigger list.
                            triggersImported += m_sqlImporter.ImportTrigger(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing triggers", ex);
                        }
                        break;
                    case SQLFileType.View:
                        try
                        {
                            viewsImported += m_sqlImporter.ImportView(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing views", ex);
                        }
                        break;
                    case SQLFileType.Misc:
                        try
                        {
                            miscImported += m_sqlImporter.ImportGeneral(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing misc files", ex);
                        }
                        break;
                    case SQLFileType.UserDefinedType:
                        try
                        {
                            userImported += m_sqlImporter.ImportUserDefinedFileType(list);
                        }
                        catch (Exception ex)
                        {
                            log.Warn("Error importing user defined file", ex);
                        }
                        break;
                }
            }

            if (spImported != 0) log.ErrorFormat("Error importing {0} Stored Procedures", spImported);
            if (triggersImported != 0) log.ErrorFormat("Error importing {0} Triggers", triggersImported);
            if (viewsImported != 0) log.ErrorFormat("Error importing {0} Views", viewsImported);
            if (miscImported != 0) log.ErrorFormat("Error importing {0} Misc Procedures", miscImported);
            if (functionsImported != 0) log.ErrorFormat("Error importing {0} Functions", functionsImported);
        }

        private void RemoveUnusedTriggers(SQLFileList list)
        {
            // Requires Setup to have run; the trigger lookup opens its own connection from
            // ConnectionString.
            if (string.IsNullOrEmpty(ConnectionString)) throw new System.NullReferenceException("Connection to the database has not been correctly established");
            
            if (list.FileType == SQLFileType.Trigger)
            {
                log.Info("Removing old triggers");
                List<string> hangers = new List<string>();

                using (SqlConnection connection = new SqlConnection(ConnectionString))
                {
                    connection.Open();
                    try
                    {
                        using (SqlCommand command = connection.CreateCommand())
                        {
                            // The current database name is bracket-quoted with each ']' doubled,
                            // so a name like 'a]b' becomes '[a]]b]' in the query.
                            string database = "[" + (connection.Database ?? string.Empty).Replace("]", "]]") + "]";
                            // Lists every trigger object (xtype 'TR') in that database's
                            // sysobjects; any trigger whose name the list does not contain is
                            // marked for removal.
                            command.CommandText = string.Format("SELECT name, xtype FROM {0}.dbo.sysobjects WHERE xtype='TR'", database);
                            using (SqlDataReader reader = command.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    string triggername = System.Convert.ToString(reader["name"]);
                                    if (!list.Exists(triggername))
                                    {
                                        log.InfoFormat("Removing old trigger {0}", triggername);
                                        hangers.Add(triggername);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        connection.Close();
                    }
                }

                // The names are collected first, so the drops run only after the reader and
                // connection are closed; each drop goes through the importer.
                foreach (string trig in hangers)
                {
                    m_sqlImporter.DropTrigger(trig);
                }
            }
        }
    }
}
