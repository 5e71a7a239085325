using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using RENDALOR.Comparator.Core;
using RENDALOR.Comparator.Engines.MSSQL;
using log4net;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using Workforce.LorlaTor.Core;
using WorkforceDatabaseCreator;

namespace WorkforceUpgrade.DLL
{
    /// <summary>
    /// Manages current database schema and scope template, provisioning and synchronisation of Workforce databases
    /// </summary>
    public class WorkforceDbSynchroniser
    {
        /// <summary>
        /// The default name of the workforce UDL file
        /// </summary>
        public static readonly string WorkforceUdl = @"C:\Program Files\Common Files\System\Ole DB\Data Links\Workforce.udl";

        /// <summary>
        /// The number of records applied per batch during a synchronisation transaction
        /// If you don't set a size, the system uses a default of 1 to synchronise one batch at a time.
        /// </summary>
        public static uint BatchSize = 1000;

        /// <summary>
        /// Maximum number of batches used during a synchronisation transaction.
        /// If you don't set a size you will use the default of 10..
        /// </summary>
        public static uint MemorySize = 10000;

        /// <summary>
        /// Current Workforce version number
        /// </summary>
        public static readonly string AppVersion = "7.0.0"; //four digit number not permitted in replication pack name!!

        /// <summary>
        /// Current template version, to be updated after every build where the schema changes
        /// </summary>
        public static readonly int TemplateVersion = 21;

        /// <summary>
        /// Name of the UDL file for the non-replicated login database
        /// </summary>
        public static readonly string WorkforceServerUdl = @"C:\Program Files\Common Files\System\Ole DB\Data Links\WorkforceServer.udl";

        private SqlConnection m_serverConnection;

        private static int transactionCount = 0;

        private static readonly ILog log = LogManager.GetLogger(typeof (WorkforceDbSynchroniser));

        /// <summary>
        /// Initialises a new instance of the <see cref="WorkforceDbSynchroniser"/> class.
        /// </summary>
        public WorkforceDbSynchroniser()
        {
            InitialiseConnections();
        }

        /// <summary>
        /// Indicates whether UDL file for the separate Server database logins exists
        /// </summary>
        /// <returns>True if UDL file and an associated database is found</returns>
        public static bool CanSynchronise()
        {
            return File.Exists(WorkforceServerUdl);
        }

        /// <summary>
        /// Returns the name of a scope template for a specified version number
        /// </summary>
        /// <param name="version">The version number</param>
        /// <returns>The name of the scope template to be used for this version</returns>
        public static string TemplateScopeName(int version)
        {
            // Version 21 gives "WorkforceTemplate_21".
            return string.Format("WorkforceTemplate_{0}", version);
        }

        /// <summary>
        /// Returns the name of a provision for the specified area id
        /// </summary>
        /// <param name="areaId">The id to use</param>
        /// <returns>The name of the provision</returns>
        public static string ProvisionName(Guid areaId)
        {
            // The dots are taken out of the version, so "7.0.0" becomes "700", giving for example
            // "Workforce_700_Group_<guid>". If AppVersion changes, the provision names change too,
            // and old provisions must be removed by their old name.
            return string.Format("Workforce_{0}_Group_{1}",AppVersion.Replace(".",string.Empty), areaId);
        }

        /// <summary>
        /// Provision server table dataset for a client specified by the clientId
        /// Table values are filtered by the group Id of the client
        /// </summary>
        /// <param name="area">Client node/area</param>
        /// <param name="templateVersion">The template version</param>
        /// <returns>True if a provision is created</returns>
        public bool ProvisionServer(Area area, int templateVersion)
        {
            bool created = false;

            log.Info("Provisioning server...");

            SqlSyncScopeProvisioning serverProvision = new SqlSyncScopeProvisioning(m_serverConnection);

            string provisionName = ProvisionName(area.Id);
            string templateName = TemplateScopeName(templateVersion);

            log.InfoFormat("Creating new server provision {0}", provisionName);
            // If the scope already exists, the method returns false and the existing provision is
            // left as it is.
            if (!serverProvision.ScopeExists(provisionName))
            {
                log.InfoFormat("Loading provision from template {0}", templateName);
                serverProvision.PopulateFromTemplate(provisionName, templateName);
                // Only tables whose template filter uses "@GroupId" get a value. Each such table
                // is set to this area's id, so the provision holds one group's data.
                var parameterTables = serverProvision.Tables.Where(o => o.FilterParameters.Any(p => p.ParameterName == "@GroupId"));
                foreach (var table in parameterTables)
                {
                    serverProvision.Tables[table.UnquotedLocalName].FilterParameters["@GroupId"].Value = area.Id;
                }
                serverProvision.UserComment = string.Format("Data for Group with Id {0}", area.Id);

                log.Info("Applying server provision");
                serverProvision.Apply();
                created = true;
            }
            
            return created;
        }

        /// <summary>
        /// Provision client dataset for a client specified by the node parameter
        /// </summary>
        /// <param name="clientId">Client place holder</param>
        /// <param name="connectionString">The connection to the client database</param>
        public bool ProvisionClient(Guid clientId, string connectionString)
        {

            bool done = false;
            if (CanSynchronise())
            {
                log.Info("Provisioning client...");
                SetupClientProvision(clientId, connectionString);
                done = true;
                log.InfoFormat("Client {0} provisioned", clientId);
            }
            else
            {
                log.Warn("Cannot synchronise with the server, provisioning unavailable");
            }
            return done;
        }

        /// <summary>
        /// Get statistics for a synchronisation operation
        /// </summary>
        /// <param name="syncStats">The sync stats</param>
        public static void ShowStatistics(SyncOperationStatistics syncStats)
        {
            string msg = "\tSync Start Time :" + syncStats.SyncStartTime;
            log.Info(msg);
            msg = "\tSync End Time   :" + syncStats.SyncEndTime;
            log.Info(msg);
            msg = "\tUpload Changes Applied :" + syncStats.UploadChangesApplied;
            log.Info(msg);
            msg = "\tUpload Changes Failed  :" + syncStats.UploadChangesFailed;
            log.Info(msg);
            msg = "\tUpload Changes Total   :" + syncStats.UploadChangesTotal;
            log.Info(msg);
            msg = "\tDownload Changes Applied :" + syncStats.DownloadChangesApplied;
            log.Info(msg);
            msg = "\tDownload Changes Failed  :" + syncStats.DownloadChangesFailed;
            log.Info(msg);
            msg = "\tDownload Changes Total   :" + syncStats.DownloadChangesTotal;
            log.Info(msg);
        }

        /// <summary>
        /// Synchronise databases with the default upload then download process
        /// </summary>
        /// <param name="clientGroupId">Group  Id to synchronise</param>
        /// <param name="clientConnection">The client databse connection string</param>
        /// <param name="serverConnection">The server database connection string</param>
        /// <returns>The synchronisation statistics</returns>
        public SyncOperationStatistics Synchronise(Guid clientGroupId, string clientConnection, string serverConnection)
        {
            return Synchronise(clientGroupId, clientConnection, serverConnection, SyncDirectionOrder.UploadAndDownload);
        }

        /// <summary>
        /// Synchronise databases between the server and client specified by the area parameter
        /// </summary>
        /// <param name="clientGroupId">Group Id to synchronise</param>
        /// <param name="clientConnection">The client database connection string</param>
        /// <param name="serverConnection">The server database connection string</param>
        /// <param name="direction">The synchronisation direction - download &amp; upload</param>
        /// <returns>The synchronisation statistics</returns>
        public SyncOperationStatistics Synchronise(Guid clientGroupId, string clientConnection, string serverConnection, SyncDirectionOrder direction)
        {
            if (CanSynchronise())
            {
                string directionTxt = string.Empty;
                switch (direction)
                {
                    case SyncDirectionOrder.Download:
                        directionTxt = "Download";
                        break;
                    case SyncDirectionOrder.DownloadAndUpload:
                        directionTxt = "Download then Upload";
                        break;
                    case SyncDirectionOrder.Upload:
                        directionTxt = "Upload";
                        break;
                    case SyncDirectionOrder.UploadAndDownload:
                        directionTxt = "Upload then Download";
                        break;
                    default:
                        directionTxt = "Upload then Download";
                        break;
                }
                
                log.InfoFormat("Synchronising client and server databases - Direction => {0}", directionTxt);

                SyncOrchestrator syncAgent = new SyncOrchestrator();

                string provisionName = ProvisionName(clientGroupId);

                //The local provider requires the client connection
                SqlSyncProvider localProvider = new SqlSyncProvider(provisionName, new SqlConnection(clientConnection));

                //the remote provider requires the server connection
                SqlSyncProvider remoteProvider = new SqlSyncProvider(provisionName, new SqlConnection(serverConnection));

                //set the memory cache sizes for both providers (even if download only)
                localProvider.MemoryDataCacheSize = MemorySize;
                // The memory cache is set on both providers. When a batch goes over it, the
                // changes are spooled to files, which raises the BatchSpooled events.
                remoteProvider.MemoryDataCacheSize = MemorySize;

                // Set the Batch size as cache size is less then the amount of changes to be applied which will cause spooling
                remoteProvider.ApplicationTransactionSize = BatchSize;

                remoteProvider.ChangesApplied += remoteProvider_ChangesApplied;
                remoteProvider.BatchApplied += remoteProvider_BatchApplied;
                remoteProvider.BatchSpooled += remoteProvider_BatchSpooled;

                localProvider.BatchApplied += localProvider_BatchApplied;
                localProvider.BatchSpooled += localProvider_BatchSpooled;

                //always have to set the local provider
                syncAgent.LocalProvider = localProvider;

                syncAgent.RemoteProvider = remoteProvider;

                syncAgent.Direction = direction;

                //this performs the synchronization and returns the successful transactions
                SyncOperationStatistics syncStats = syncAgent.Synchronize();

                ShowStatistics(syncStats);

                return syncStats;
            }
            // When there is no server UDL, the method returns null instead of statistics, so
            // callers must check for null.
            log.WarnFormat("Cannot synchronise with the server - please check the file {0}",WorkforceServerUdl);
            return null;
            
        }

        void remoteProvider_BatchSpooled(object sender, DbBatchSpooledEventArgs e)
        {
            log.InfoFormat("Spooling batch {0} to file {1}",e.CurrentBatchNumber, e.BatchFileName);
        }

        void localProvider_BatchSpooled(object sender, DbBatchSpooledEventArgs e)
        {
            log.InfoFormat("Spooling batch {0} to file {1}", e.CurrentBatchNumber, e.BatchFileName);
        }

        void localProvider_BatchApplied(object sender, DbBatchAppliedEventArgs e)
        {
            log.InfoFormat("Batch {0} of {1} Applied",e.CurrentBatchNumber, e.TotalBatchesToApply); 
        }

        void remoteProvider_BatchApplied(object sender, DbBatchAppliedEventArgs e)
        {
            log.InfoFormat("Batch {0} of {1} Applied", e.CurrentBatchNumber, e.TotalBatchesToApply); 
        }

        void remoteProvider_ChangesApplied(object sender, DbChangesAppliedEventArgs e)
        {
            // The counter is static, so it keeps counting across instances and across sync runs
            // and is never reset. The logged value is the count times BatchSize, for example 3 ×
            // 1000 = 3000.
            transactionCount ++;
            int sizeOfChanges = (transactionCount * Convert.ToInt32(BatchSize));
            log.InfoFormat("Changes Applied event fired: Transaction {0} bytes.",sizeOfChanges);
        }

        /// <summary>
        /// Gets the server database connection
        /// </summary>
        public SqlConnection ServerConnection
        {
            get { return m_serverConnection; }
        }
        
        /// <summary>
        /// Indicates whether the server has a scope template for a specified version number
        /// </summary>
        /// <param name="version">The version number</param>
        /// <returns>True if there is a scope template for the specified version number</returns>
        public bool HasScopeVersion(int version)
        {
            string templateName = TemplateScopeName(version);
            DbSyncScopeDescription scope = new DbSyncScopeDescription(templateName);
            SqlSyncScopeProvisioning serverProvision = new SqlSyncScopeProvisioning(m_serverConnection);
            return serverProvision.TemplateExists(templateName); 
        }

        /// <summary>
        /// Remove a scope template for the specified version number
        /// </summary>
        /// <param name="version">The version number</param>
        public void RemoveScope(int version)
        {
            string templateName = TemplateScopeName(version);
            log.InfoFormat("Remove existing scope template {0}", templateName);

            // A CommandTimeout of 0 means there is no time limit, so removing a large template is
            // not cut short.
            SqlSyncScopeDeprovisioning sqlCleanup = new SqlSyncScopeDeprovisioning(m_serverConnection) { CommandTimeout = 0 };
            sqlCleanup.DeprovisionTemplate(templateName);
        }

        /// <summary>
        /// Remove the scope template of a given name
        /// </summary>
        /// <param name="name">The scope template name</param>
        public void RemoveScope(string name)
        {
            log.InfoFormat("Remove existing scope template {0}", name);

            SqlSyncScopeDeprovisioning sqlCleanup = new SqlSyncScopeDeprovisioning(m_serverConnection) { CommandTimeout = 0 };
            sqlCleanup.DeprovisionTemplate(name);
        }

        /// <summary>
        /// Removes the provision
        /// </summary>
        /// <param name="groupId">The group id.</param>
        public void RemoveProvision(Guid groupId)
        {
            try
            {
                string groupProvisionName = ProvisionName(groupId);
                log.InfoFormat("Remove existing provision {0}", groupProvisionName);
                SqlSyncScopeDeprovisioning sqlCleanup = new SqlSyncScopeDeprovisioning(m_serverConnection) { CommandTimeout = 0 };
                // The error is logged and then thrown again, so callers still see it.
                sqlCleanup.DeprovisionScope(groupProvisionName);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes all provisions, scope templates, tracking tables and procedures
        /// </summary>
        /// <param name="connectionString">The connection string.</param>
        public void Deprovision(string connectionString)
        {
            SqlSyncScopeDeprovisioning sqlCleanup = new SqlSyncScopeDeprovisioning(new SqlConnection(connectionString))
                { CommandTimeout = 0 };
            // Every scope, template and tracking object in the store is removed, not just one
            // group's.
            sqlCleanup.DeprovisionStore();
        }

        /// <summary>
        /// Determines whether this instance is install the replication database.
        /// </summary>
        /// <returns>
        ///   <c>true</c> if this instance is installed; otherwise, <c>false</c>.
        /// </returns>
        public bool IsInstalled()
        {
            // This opens the shared server connection. That connection is null when CanSynchronise
            // was false at construction, so every method that uses it needs the server UDL to have
            // been present.
            m_serverConnection.Open();
            try
            {
                using (SqlCommand cmd = m_serverConnection.CreateCommand())
                {
                    // The scope_templates table exists only after the server has been provisioned
                    // at least once, so this query returns true only after that.
                    cmd.CommandText = "SELECT name FROM sys.tables WHERE name='scope_templates'";
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        return rdr.Read();
                    }
                }
            }
            finally
            {
                m_serverConnection.Close();
            }
        }

        /// <summary>
        /// Gets the scope templates.
        /// </summary>
        /// <returns>All existing scope templates.</returns>
        public IEnumerable<ScopeTemplate> ScopeTemplates()
        {
            List<ScopeTemplate> result = new List<ScopeTemplate>();
            m_serverConnection.Open();
            try
            {
                using (SqlCommand cmd = m_serverConnection.CreateCommand())
                {
                    cmd.CommandText = "SELECT * FROM scope_templates";
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            ScopeTemplate templ = new ScopeTemplate();
                            // The columns are read by position, so they must stay in the order id,
                            // name, config id, description. A null description is read as null.
                            templ.Id = rdr.GetInt32(0);
                            templ.Name = rdr.GetString(1);
                            templ.ConfigId = rdr.GetGuid(2);
                            templ.Description = rdr.IsDBNull(3) ? null : rdr.GetString(3);
                            result.Add(templ);
                        }
                    }
                }
            }
            finally
            {
                m_serverConnection.Close();
            }
            return result;
        }

        private IEnumerable<string> UserDefinedTables()
        {
            List<string> result = new List<string>();
            m_serverConnection.Open();
            try
            {
                using (SqlCommand cmd = m_serverConnection.CreateCommand())
                {
                    // System type id 243 picks out the user-defined table types.
                    cmd.CommandText = "select name from sys.types where is_user_defined = 1 AND system_type_id=243";
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            result.Add(rdr.GetString(0));
                        }
                    }
                }
            }
            finally
            {
                m_serverConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// This method does not use try/finally, so if the query throws, the shared connection is
        /// left open.
        /// </summary>
        private IEnumerable<string> BulkProcedures()
        {
            List<string> result = new List<string>();
            m_serverConnection.Open();
            using (SqlCommand cmd = m_serverConnection.CreateCommand())
            {
                cmd.CommandText = @"SELECT sys.objects.name FROM sys.objects
                                    INNER JOIN sys.parameter_type_usages ON sys.parameter_type_usages.object_id = sys.objects.object_id
                                    INNER JOIN sys.types ON sys.types.user_type_id = sys.parameter_type_usages.user_type_id 
                                    AND is_user_defined = 1 AND system_type_id=243";
                using (SqlDataReader rdr = cmd.ExecuteReader())
                {
                    while(rdr.Read())
                    {
                        result.Add(rdr.GetString(0));
                    }
                }
            }            
            m_serverConnection.Close();
            return result;
        }

        private void DropBulkProcedures(IEnumerable<string> procedures)
        {
            m_serverConnection.Open();
            using (SqlCommand cmd = m_serverConnection.CreateCommand())
            {
                foreach (string proc in procedures)
                {
                    log.InfoFormat("Remove Procedure {0}", proc);
                    // Closing brackets are doubled so the name stays a single quoted identifier.
                    cmd.CommandText = "DROP PROCEDURE [" + proc.Replace("]", "]]") + "]";
                    cmd.ExecuteNonQuery();
                }
            }
            m_serverConnection.Close();
        }

        private void DropTypes(IEnumerable<string> types)
        {
            m_serverConnection.Open();
            using (SqlCommand cmd = m_serverConnection.CreateCommand())
            {
                foreach(string udt in types)
                {
                    log.InfoFormat("Remove UserDefinedType {0}",udt);
                    cmd.CommandText = "DROP TYPE [" + udt.Replace("]", "]]") + "]";
                    cmd.ExecuteNonQuery();
                }
            }
            m_serverConnection.Close();
        }

        /// <summary>
        /// Procedures that use these types are dropped first, because SQL Server will not drop a
        /// type while a procedure still refers to it.
        /// </summary>
        private void RemoveUDT()
        {
            log.Info("Removing old UDT");
            //must remove all custom user defined tables if any
            var types = UserDefinedTables();
            // If there are no table types, nothing is dropped.
            if (types.Any())
            {
                DropBulkProcedures(BulkProcedures());
                DropTypes(types);        
            }
        }

        /// <summary>
        /// CreateScopeTemplate
        /// </summary>
        /// <param name="version">The version for the scope template</param>
        /// <param name="schema">The current schema</param>
        public void CreateScopeTemplate(int version, WorkforceDbSchema schema)
        {
            string templateName = TemplateScopeName(version);
            log.DebugFormat("Creating scope template: {0}", templateName);

            // All user-defined table types in the database are dropped, not only the ones created
            // by synchronisation.
            RemoveUDT();

            //create a scope description with the schema for the server database 
            DbSyncScopeDescription templateDescription = new DbSyncScopeDescription(templateName);

            var tables = schema.OrderedTableList;

            List<string> systemTableNames = new List<string>();
            systemTableNames.Add("AppVersion");
            systemTableNames.Add("ApplicationString");
            systemTableNames.Add("AppReport");
            systemTableNames.Add("AppScripts");
            systemTableNames.Add("Fin_tmpPenCalcDate");
            systemTableNames.Add("Pivot");
            systemTableNames.Add("PivotRev");
            systemTableNames.Add("WarningMaster");
            //add table and column elements to the scope, only tables with a primary key value can be supported
            log.Info("Creating Provision Template Schema");
            foreach (DbTable table in tables)
            {
                //tables with no pk or those not required should not be added ( ie system tables)
                if (!string.IsNullOrEmpty(table.PrimaryKey.ConstraintName) && !systemTableNames.Any(o=>o.Equals(table.TableName,StringComparison.InvariantCultureIgnoreCase)))
                {
                    DbSyncTableDescription tableProvision = new DbSyncTableDescription(table.TableName);
                    foreach (DbColumn column in table.Columns)
                    {
                        DbSyncColumnDescription columnDescription = new DbSyncColumnDescription(column.ColumnName, column.DataType);
                        
                        //the primary key indicator
                        if (column.IsPrimaryKey) 
                            columnDescription.IsPrimaryKey = true; 
                        
                        //if the field can be null
                        columnDescription.IsNullable = column.IsNullable; 

                        //if the field has a default then set it up
                        if (column.HasDefault()) 
                            columnDescription.DefaultValue = column.ColumnDefault; 

                        //set the length/size of the field
                        if (column.Length != 0)
                        {
                            //if this is an MAX sized field
                            if (column.Length == int.MaxValue) 
                                columnDescription.Size = "MAX"; 
                            else 
                                columnDescription.Size = column.Length.ToString(); 
                        }

                        //indicates if the field needs numeric digit precision
                        if (MSSQLDictionary.Instance().RequiresPrecision(column.XType))
                        {
                            columnDescription.Precision = column.NumericPrecision;
                            columnDescription.Scale = column.NumericScale;    
                        }

                        tableProvision.Columns.Add(columnDescription);
                    }

                    foreach (ReferentialConstraint constraint in table.ReferentialConstraints)
                    {
                        //find the constrained columns on this table - primary key columns
                        Collection<string> primaryColumns = new Collection<string>();
                        foreach (DbColumn column in constraint.PrimaryColumns)
                        {
                            primaryColumns.Add(column.ColumnName);
                        }

                        //referenced columns - foreign key columns to be found on the referenced table
                        Collection<string> foreignColumns = new Collection<string>();
                        foreach (DbColumn column in constraint.ForeignColumns)
                        {
                            foreignColumns.Add(column.ColumnName);
                        }
                        // The constraint is built but never added to the table description, so it
                        // has no effect on the template.
                        DbSyncForeignKeyConstraint tableConstraint = new DbSyncForeignKeyConstraint(constraint.ConstraintName, constraint.PrimaryKeyTable, constraint.ForeignKeyTable, primaryColumns, foreignColumns);
                        
                    }
                    //add the table to the server scope
                    templateDescription.Tables.Add(tableProvision);
                }
            }
            
            //Add scope filter with a WHERE clause and a parameter
            //select and group by tables with area id as filter
            #region "Add Scope Filter"
            //this is the default filter parameter 
            var filteredTablesByGroupId = schema.Tables.Where(o => templateDescription.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase)) && o.Columns.Any(c => c.ColumnName.Equals("GroupId", StringComparison.InvariantCultureIgnoreCase)));
            log.Info("Defining Filter Scope");
            SqlSyncScopeProvisioning templateProvisioning = new Microsoft.Synchronization.Data.SqlServer.SqlSyncScopeProvisioning(m_serverConnection, templateDescription, SqlSyncScopeProvisioningType.Template);
            // A template of the same version is removed first, so a rebuild with a changed schema
            // replaces it rather than failing on a duplicate name.
            if (templateProvisioning.TemplateExists(templateName))
            {
                RemoveScope(version);
            }

            // Set it to use bulk procedures - we are setting the default here, but could use them individually 
            // per table by accessng the CreationOptions collection within the IndividualScopeDescription.
            templateProvisioning.SetUseBulkProceduresDefault(true);

            // Make it so that any new tables already exist on the server are not dropped and re-created
            templateProvisioning.SetCreateTableDefault(DbSyncCreationOption.CreateOrUseExisting);
            templateProvisioning.SetCreateProceduresForAdditionalScopeDefault(DbSyncCreationOption.Skip);

            // Create the filter parameter
            SqlParameter groupIdParam = new SqlParameter("@GroupId", SqlDbType.UniqueIdentifier);

            // Go through all tables that have a top level area id - NOT the RosterDetail or RosterDetailNote table
            foreach (DbTable table in filteredTablesByGroupId)
            {
                string tableName = table.TableName;
                templateProvisioning.Tables[tableName].AddFilterColumn("GroupId");
                templateProvisioning.Tables[tableName].FilterClause = "[base].[GroupId] = @GroupId";
                templateProvisioning.Tables[tableName].FilterParameters.Add(groupIdParam);
            }

            // AreaNote is filtered through SystemNote further down, so it is left out here so that
            // it does not get two filters.
            var filteredTablesByAreaId = schema.Tables.Where(o => templateDescription.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase)) && !o.TableName.Equals("AreaNote", StringComparison.InvariantCultureIgnoreCase) 
                && !o.TableName.Equals("AreaHourlyWages", StringComparison.InvariantCultureIgnoreCase) 
                && o.Columns.Any(c => c.ColumnName.Equals("AreaId", StringComparison.InvariantCultureIgnoreCase)));
            foreach (DbTable table in filteredTablesByAreaId)
            {
                string tableName = table.TableName;

                // A table with both GroupId and AreaId keeps only its GroupId filter. Without this
                // check a second filter column, clause and parameter would be added to the same
                // table.
                if (!filteredTablesByGroupId.Contains(table))
                {
                    templateProvisioning.Tables[tableName].AddFilterColumn("AreaId");
                    templateProvisioning.Tables[tableName].FilterClause = "[base].[AreaId] IN (SELECT Id FROM Area WHERE GroupId=@GroupId)";
                    templateProvisioning.Tables[tableName].FilterParameters.Add(groupIdParam);
                }
            }

            //select and group by tables with employee id as a filter - these must be last due to a TEXT490076 error raised by the sync framework
            var filteredTablesByEmployeeId = schema.Tables.Where(o => templateDescription.Tables.Any(t => t.UnquotedGlobalName.Equals(o.TableName, StringComparison.InvariantCultureIgnoreCase)) && !o.TableName.Equals("RosterDetail", StringComparison.InvariantCultureIgnoreCase)
                && !o.TableName.Equals("EmployeeNote", StringComparison.InvariantCultureIgnoreCase) 
                && o.Columns.Any(c => c.ColumnName.Equals("EmployeeId", StringComparison.InvariantCultureIgnoreCase)));
            
            foreach (DbTable table in filteredTablesByEmployeeId)
            {
                string tableName = table.TableName;

                // Only tables not already filtered by GroupId or AreaId are filtered by
                // EmployeeId, so each table keeps a single filter clause.
                if (!filteredTablesByGroupId.Contains(table) && !filteredTablesByAreaId.Contains(table))
                {
                    templateProvisioning.Tables[tableName].AddFilterColumn("EmployeeId");
                    // The match is case insensitive, like the test used to pick the table.
                    bool nulls = table.Columns.FirstOrDefault(o => o.ColumnName.Equals("EmployeeId", StringComparison.InvariantCultureIgnoreCase)).IsNullable;
                    // If EmployeeId is nullable, rows with no employee are sent to every group. If
                    // it is not nullable, only rows whose employee belongs to the group are sent.
                    if (nulls)
                    {
                        templateProvisioning.Tables[tableName].FilterClause = "[side].[EmployeeId] IS NULL OR [side].[EmployeeId] IN (SELECT Id FROM Employee WHERE GroupId=@GroupId)";
                        templateProvisioning.Tables[tableName].FilterParameters.Add(groupIdParam);
                    }
                    else
                    {
                        templateProvisioning.Tables[tableName].FilterClause = "[side].[EmployeeId] IN (SELECT Id FROM Employee WHERE GroupId=@GroupId)";
                        templateProvisioning.Tables[tableName].FilterParameters.Add(groupIdParam);
                    }
                }
            }

            // The tables below are filtered by name, so each must exist in the schema with a
            // primary key and must not be in the system list. If one is missing, the Tables
            // indexer fails before Apply.
            string table1 = "HourlyRevenue";
            templateProvisioning.Tables[table1].AddFilterColumn("SiteId");
            templateProvisioning.Tables[table1].FilterClause = "[base].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table1].FilterParameters.Add(groupIdParam);

            string table2 = "KioskParam";
            templateProvisioning.Tables[table2].AddFilterColumn("SiteId");
            templateProvisioning.Tables[table2].FilterClause = "[base].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table2].FilterParameters.Add(groupIdParam);

            // RosterDetail has no group column of its own, so it is reached through Roster, then
            // Area, then GroupId.
            string table4 = "RosterDetail";
            templateProvisioning.Tables[table4].AddFilterColumn("RosterId");
            templateProvisioning.Tables[table4].FilterClause = "[base].[RosterId] IN (SELECT Id FROM Roster WHERE AreaId IN (SELECT Id FROM Area WHERE GroupId=@GroupId))";
            templateProvisioning.Tables[table4].FilterParameters.Add(groupIdParam);

            // This filter nests inside the RosterDetail filter, so RosterSundry rows follow their
            // roster detail into the group.
            string table5 = "RosterSundry";
            templateProvisioning.Tables[table5].AddFilterColumn("RosterDetailId");
            templateProvisioning.Tables[table5].FilterClause = "[base].[RosterDetailId] IN (SELECT Id FROM RosterDetail WHERE RosterId IN ((SELECT Id FROM Roster WHERE AreaId IN (SELECT Id FROM Area WHERE GroupId=@GroupId))))";
            templateProvisioning.Tables[table5].FilterParameters.Add(groupIdParam);

            // Proxy and UareU are reached through KioskParam, which is filtered by the sites of
            // the group's areas.
            string table7 = "Proxy";
            templateProvisioning.Tables[table7].AddFilterColumn("KioskId");
            templateProvisioning.Tables[table7].FilterClause = "[base].[KioskId] IN (SELECT Id FROM KioskParam WHERE SiteId IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId))";
            templateProvisioning.Tables[table7].FilterParameters.Add(groupIdParam);

            string table8 = "UareU";
            templateProvisioning.Tables[table8].AddFilterColumn("KioskId");
            templateProvisioning.Tables[table8].FilterClause = "[base].[KioskID] IN (SELECT Id FROM KioskParam WHERE SiteId IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId))";
            templateProvisioning.Tables[table8].FilterParameters.Add(groupIdParam);

            string table9 = "Revenue";
            templateProvisioning.Tables[table9].AddFilterColumn("RevStreamID");
            templateProvisioning.Tables[table9].FilterClause = "[base].[RevStreamID] IN (SELECT DISTINCT RevenueStream.Id FROM RevenueStream WHERE RevenueStream.SiteId IN (SELECT DISTINCT Area.SiteId FROM Area WHERE Area.GroupId=@GroupId))";
            templateProvisioning.Tables[table9].FilterParameters.Add(groupIdParam);
            
            string table10 = "RevenueFcastDefault";
            templateProvisioning.Tables[table10].AddFilterColumn("SiteId");
            templateProvisioning.Tables[table10].FilterClause = "[base].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table10].FilterParameters.Add(groupIdParam);

            string table11 = "RevenueStream";
            templateProvisioning.Tables[table11].AddFilterColumn("SiteId");
            templateProvisioning.Tables[table11].FilterClause = "[base].[SiteId] IN (SELECT DISTINCT SiteId FROM Area WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table11].FilterParameters.Add(groupIdParam);

            string table12 = "ReportBatchDetail";
            templateProvisioning.Tables[table12].AddFilterColumn("ReportBatchId");
            templateProvisioning.Tables[table12].FilterClause = "[base].[ReportBatchId] IN (SELECT Id FROM ReportBatch WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table12].FilterParameters.Add(groupIdParam);

            // Note link tables are filtered through SystemNote.GroupId, not through the row the
            // note is attached to.
            string table13 = "RosterDetailNote";
            templateProvisioning.Tables[table13].AddFilterColumn("NoteID");
            templateProvisioning.Tables[table13].FilterClause = "[base].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table13].FilterParameters.Add(groupIdParam);

            string table14 = "EmployeeNote";
            templateProvisioning.Tables[table14].AddFilterColumn("NoteID");
            templateProvisioning.Tables[table14].FilterClause = "[base].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table14].FilterParameters.Add(groupIdParam);

            string table15 = "RevenueNote";
            templateProvisioning.Tables[table15].AddFilterColumn("NoteID");
            templateProvisioning.Tables[table15].FilterClause = "[base].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table15].FilterParameters.Add(groupIdParam);

            string table16 = "AreaNote";
            templateProvisioning.Tables[table16].AddFilterColumn("NoteID");
            templateProvisioning.Tables[table16].FilterClause = "[base].[NoteID] IN (SELECT Id FROM SystemNote WHERE GroupId=@GroupId)";
            templateProvisioning.Tables[table16].FilterParameters.Add(groupIdParam);
            #endregion

            //apply the template to the server database
            log.Info("Applying Template");
            templateProvisioning.Apply();
        }

        private void SetupClientProvision(Guid clientGroupId, string connectionString)
        {
            //the client connection must be SQL server
            SqlConnection clientConnection = new SqlConnection(connectionString);

            string provisionName = ProvisionName(clientGroupId);

            //Get the scope description from the server database that was previously provisioned.
            DbSyncScopeDescription scopeDesc = SqlSyncDescriptionBuilder.GetDescriptionForScope(ProvisionName(clientGroupId), m_serverConnection);
            SqlSyncScopeProvisioning clientProvision = new SqlSyncScopeProvisioning(clientConnection, scopeDesc);
            
            // Create the tables on the client but do not overwrite any existing tables.
            clientProvision.SetCreateTableDefault(DbSyncCreationOption.CreateOrUseExisting);

            // An existing client scope is dropped and then applied again from the server
            // description. CreateOrUseExisting keeps the client tables that are already there.
            if (clientProvision.ScopeExists(provisionName))
            {
                log.InfoFormat("Deprovisioning scope {0}",provisionName);
                SqlSyncScopeDeprovisioning sqlCleanup = new SqlSyncScopeDeprovisioning(new SqlConnection(connectionString)) { CommandTimeout = 0 };
                sqlCleanup.DeprovisionScope(provisionName);
            }
            
            clientProvision.Apply();
        }

        private void InitialiseConnections()
        {
            // The result of this call is not used. Its only effect is whatever LoadUDL does when
            // reading the Workforce UDL.
            ConnectionInfo connInfo = UDLReader.LoadUDL(WorkforceUdl);

            // Whether a server connection exists is decided once, here, and the UDL file is not
            // checked again later for this instance.
            if (CanSynchronise())
            {
                log.Info("Can synchronise, creating connection to the server database");
                ConnectionInfo serverConnInfo = UDLReader.LoadUDL(WorkforceServerUdl);
                m_serverConnection = new SqlConnection(serverConnInfo.ToString());
            }
            else
            {
                log.Warn("Cannot synchronise, connection to the server database not established");
                m_serverConnection = null;
            }
        }
    }
}
