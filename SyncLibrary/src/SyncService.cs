/*
 * Runs on the server as the WCF implementation of the sync contract, wrapping a SqlSyncProvider
 * for the requested scope. BeginSession creates that provider and stores it in an instance field
 * used by GetKnowledge, GetChanges and ApplyChanges, so those calls must follow BeginSession;
 * EndSession drops it. Outgoing batches are stamped with the server's UTC offset. Incoming batches
 * are shifted by the sender's stamped offset minus the server's own before the provider writes
 * them. The remaining operations create groups, provision the server, describe a scope and report
 * the database version, all against the configured connection string.
 */
using System;
using System.Linq;
using System.ServiceModel;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServer;
using System.Data.SqlClient;
using System.Data;
using WorkforceUpgrade.DLL;
using System.Data.SqlTypes;
using Workforce.LorlaTor.Services.Database;
using Workforce.LorlaTor.Services.Interfaces;
using log4net.Config;
using log4net;

using Workforce.LorlaTor.Core;

namespace Sync.Library
{
    /// <summary>
    /// SyncService exposes <see cref="SyncProvider"/> over the WCF syncrhonization contract. 
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults=true)]
    public class SyncService : ISyncContract
    {
        /// <summary>
        /// One logger shared by all instances.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(typeof(SyncService));
               
        /// <summary>
        /// These are static, so every instance uses them for the provider it creates in
        /// BeginSession, and a change affects only sessions begun afterwards.
        /// </summary>
        public static UInt32 MemorySize = 10000;
        public static UInt32 ApplicationTransactionSize = 5000;

        /// <summary>
        /// The provider implementation shared between the WCF layers and the custom sync provider
        /// elements. 
        /// </summary>
        private SqlSyncProvider peerProvider;
        private string connectionString = string.Empty;

        public SyncService()
        {
            connectionString = string.Empty;
            // The connection string named "Server" is preferred, and the default one is used only
            // when that is null or empty.
            connectionString = Workforce.LorlaTor.Core.WorkforceConnectionStringRepository.GetConnectionString("Server");

            if (string.IsNullOrEmpty(this.connectionString))
            {
                this.connectionString = Workforce.LorlaTor.Core.WorkforceConnectionStringRepository.GetConnectionString();
            }
            log.Debug("Connection string retrieved.");
        }

        public void BeginSession(string scopeName,Microsoft.Synchronization.SyncIdFormatGroup idformatGroup)
        {
            // Each session gets a new provider and connection, replacing any provider left by an
            // earlier session on this instance.
            this.peerProvider = new SqlSyncProvider(
                                            scopeName,
                                            new SqlConnection(this.connectionString)
                                        );

            this.peerProvider.ApplicationTransactionSize = ApplicationTransactionSize;
            this.peerProvider.MemoryDataCacheSize = MemorySize;
            this.peerProvider.CommandTimeout = 0;
            // The handler runs before the provider applies each incoming batch, which is where the
            // time values are shifted.
            this.peerProvider.ApplyingChanges += new EventHandler<DbApplyingChangesEventArgs>(peerProvider_ApplyingChanges);

            // The provider acts as the local side and uses the id formats the client sent.
            peerProvider.BeginSession(SyncProviderPosition.Local, new SyncSessionContext(idformatGroup, null));
        }

        /// <summary>
        /// Shifts every DateTime value in an incoming batch by the sender's stamped offset minus
        /// this server's current offset. A batch without the stamp is logged and applied unchanged.
        /// </summary>
        private void peerProvider_ApplyingChanges(object sender, DbApplyingChangesEventArgs e)
        {
            DataSet inputData = e.Context.DataSet;

            if (inputData.ExtendedProperties["UTCDifference"] == null)
            {
                log.WarnFormat("Dataset {0} does not contain the UTCDifference extended property!", inputData.DataSetName);                
            }
            else
            {
                string propertyValue = inputData.ExtendedProperties["UTCDifference"].ToString();
                // The stamp is a tick count written by GetChanges on the sending side, and a
                // non-numeric value makes long.Parse throw, failing the batch.
                long UTCDifference = long.Parse(propertyValue);

                DateTime serverSyncTime = DateTime.Now;

                TimeSpan serverTimeSpanDifference = TimeZone.CurrentTimeZone.GetUtcOffset(serverSyncTime);
                long serverTimeSpanDifferenceTicks = serverTimeSpanDifference.Ticks;                

                // Example: a sender stamped at UTC+2 (72000000000 ticks) and a server at UTC+0
                // give mustAdd of 72000000000 ticks, a two-hour TimeSpan added to each value.
                // Equal offsets give 0 and leave the batch untouched.
                long mustAdd = UTCDifference - serverTimeSpanDifferenceTicks;

                log.Debug("Offset: " + serverTimeSpanDifference.Hours.ToString() + ":" + serverTimeSpanDifference.Minutes.ToString());
                
                log.InfoFormat("Applying Timespan change of {0} ticks.", mustAdd);
                if (mustAdd != 0)
                {
                    TimeSpan tsInsert = new TimeSpan(mustAdd);

                    foreach (DataTable table in inputData.Tables)
                    {
                        DataColumnCollection columns = table.Columns;

                        // Indexes of DateTime columns are packed at the front of this array, and
                        // adjustingColumnNumber counts how many of them are valid.
                        int[] adjustingColumns = new int[columns.Count];
                        int adjustingColumnNumber = 0;

                        for (int i = 0; i < columns.Count; i++)
                        {
                            // find all column numbers to adjust server time zone
                            DataColumn column = columns[i];
                            if (column.DataType == typeof(System.DateTime))
                            {
                                adjustingColumns[adjustingColumnNumber] = i;
                                adjustingColumnNumber++;
                            }
                        }

                        // apply changes to the datasets that are to be uploaded
                        foreach (DataRow row in table.Rows)
                        {
                            // Each row state is handled separately because editing a row changes
                            // the state the provider uses to pick insert, update or delete.
                            switch (row.RowState)
                            {
                                case DataRowState.Unchanged:
                                    // Only the primary keys and the timestamp columns have values in this version.
                                    // The others are null and cannot be modified. 
                                    // We can edit only rows that have a state of Modified, Added, or Deleted. 
                                    // if unchanged update and reset state
                                    this.AdjustDateTimeValues(row, adjustingColumns, adjustingColumnNumber, tsInsert);
                                    // Writing the shifted values would mark the row Modified, so
                                    // accepting the changes keeps it Unchanged.
                                    row.AcceptChanges();
                                    break;
                                case DataRowState.Added:
                                    this.AdjustDateTimeValues(row, adjustingColumns, adjustingColumnNumber, tsInsert);
                                    break;
                                case DataRowState.Modified:
                                    this.AdjustDateTimeValues(row, adjustingColumns, adjustingColumnNumber, tsInsert);
                                    break;
                                case DataRowState.Deleted:
                                    // WorkAround around #54621
                                    // http://connect.microsoft.com/SyncFramework/feedback/ViewFeedback.aspx?FeedbackID=54621
                                    // So, you'll have to invoke DataSet.RejectChanges before changing the DataRow.
                                    // This will treat all delete operations as a Delete-Insert on the server.

                                    // Reject changes first so that you can modify data
                                    row.RejectChanges();
                                    // Values are shifted while the row is restored, then accepted,
                                    // so the following Delete marks it Deleted again carrying the
                                    // shifted values.
                                    this.AdjustDateTimeValues(row, adjustingColumns, adjustingColumnNumber, tsInsert);

                                    // Accept the changes and then delete the row
                                    row.AcceptChanges();

                                    // Now mark the row for deletion and continue.
                                    row.Delete();

                                    break;
                                default:
                                    // A Detached row, or any other state, stops the whole batch
                                    // with an exception.
                                    throw new ApplicationException("You must add a case statement that handles the new version of the dataset.");
                            }
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Adds the timespan to the first columnCount indexes in columnNumbers and skips null
        /// cells. DateTime.Add throws ArgumentOutOfRangeException if a result would pass
        /// DateTime.MinValue or MaxValue.
        /// </summary>
        private void AdjustDateTimeValues(DataRow row, int[] columnNumbers, int columnCount, TimeSpan timespan)
        {
            for (int i = 0; i < columnCount; i++)
            {
                int columnNumber = columnNumbers[i];
                if (!row.IsNull(columnNumber))
                {
                    DateTime oldDateTimeValueFromDB = (DateTime)row[columnNumber];

                    DateTime newDateTimeValueFromDB = oldDateTimeValueFromDB.Add(timespan);
                    row[columnNumber] = newDateTimeValueFromDB;
                }
            }

        }

        public void GetKnowledge(out UInt32 batchSize, out SyncKnowledge knowledge)
        {
            // Relies on BeginSession having set peerProvider.
            this.peerProvider.GetSyncBatchParameters(out batchSize, out knowledge);
        }

        public ChangeBatch GetChanges(uint batchSize, SyncKnowledge destinationKnowledge, out object changeData)
        {                       
            // Stamps this server's current UTC offset in ticks on the outgoing DataSet so the
            // receiving side's ApplyingChanges handler can compute the shift. For UTC+1 the stamp
            // is 36000000000.
            ChangeBatch cb = peerProvider.GetChangeBatch(batchSize, destinationKnowledge, out changeData);
            // overrides UTCTimeStampDifference value as a ExtendedProperties item within DataSet.            
            
            DateTime now = DateTime.Now;
            DbSyncContext s = changeData as DbSyncContext;

            TimeSpan offset = TimeZone.CurrentTimeZone.GetUtcOffset(now);
            s.DataSet.ExtendedProperties["UTCDifference"] = offset.Ticks.ToString();

            log.DebugFormat("Offset DataSet={0}, Hours={1}, Minutes={2}", (changeData as DbSyncContext).DataSet.DataSetName,
                offset.Hours.ToString(),
                offset.Minutes.ToString());
            return cb;
        }

        public void ApplyChanges(ConflictResolutionPolicy resolutionPolicy, ChangeBatch sourceChanges, object changeData, ref SyncSessionStatistics sessionStatistics)
        {
            // Fresh callbacks mean no conflict events reach the caller. The provider fills the ref
            // statistics, which the proxy then copies back.
            SyncCallbacks callbacks = new SyncCallbacks();
            peerProvider.ProcessChangeBatch(resolutionPolicy, sourceChanges, changeData, callbacks, sessionStatistics);
        }

        public void EndSession()
        {
            // Only drops the provider, so any later GetKnowledge, GetChanges or ApplyChanges needs
            // a new BeginSession.
            this.peerProvider = null;
        }

        /// <summary>
        /// Returns the Id of the area whose description matches groupName ignoring case, creating a
        /// Client area when none exists.
        /// </summary>
        public Guid CreateGroup(string groupName)
        {            
            Area group = new Area();
            group.Description = groupName;
            group.ProvisionType = ProvisionType.Client;

            AreaDbManager manager = new AreaDbManager(SecurityUser.SupportUser, new GracePeriodDbManager(this.connectionString), new SiteTargetDbReader(this.connectionString), this.connectionString);

            // Both sides are lowercased with the invariant culture, so "North" and "NORTH" find
            // the same group, and the first match wins.
            Area existingGroup = manager.RetrieveGroupList().FirstOrDefault<Area>(o => o.Description.ToLowerInvariant() == groupName.ToLowerInvariant());


            if (existingGroup == null)
            {
                manager.CreateGroup(group);
                return group.Id;
            }
            else
            {
                // A group already provisioned as Server is refused. Any other non-Client type is
                // switched to Client and saved before its Id is returned.
                if (existingGroup.ProvisionType == ProvisionType.Server)
                {
                    throw new Exception("Cannot create a client database from an existing server");
                }
                if (existingGroup.ProvisionType != ProvisionType.Client)
                {
                    existingGroup.ProvisionType = ProvisionType.Client;
                    manager.Update(existingGroup.Id, existingGroup);
                }
                return existingGroup.Id;
            }                                    
        }

        public void ProvisionServer(Guid clientId)
        {            
            WorkforceDbSynchroniser synchroniser = new WorkforceDbSynchroniser();
            // Provisioning for the given client is delegated, passing the schema's template
            // version.
            synchroniser.ProvisionServer(clientId, WorkforceDbSchema.TemplateVersion);
        }

        public DbSyncScopeDescription GetScopeDescription(string scopeName)
        {
            // The connection is opened only to read the scope's stored description. The finally
            // block closes it, and the using block disposes it even when the lookup throws.
            using (SqlConnection sqlConnection = new SqlConnection(this.connectionString))
            {
                sqlConnection.Open();
                try
                {
                    var scopeDescription = SqlSyncDescriptionBuilder.GetDescriptionForScope(scopeName, sqlConnection);
                    return scopeDescription;
                }
                finally
                {
                    sqlConnection.Close();
                }
            }            
        }

        public int Ping()
        {
            // Constant reply that lets clients check the endpoint answers.
            return 1;
        }

        public bool CanUpgradeClient(Version toVersion)
        {
            ApplicationVersionDBManager manager = new ApplicationVersionDBManager(this.connectionString);

            // True only for an exact match with the server's current database version, so an older
            // or newer toVersion gives false.
            return toVersion == manager.RetrieveCurrentVersion().DatabaseVersion;
        }

        public Version CurrentServerDatabaseVersion()
        {
            ApplicationVersionDBManager manager = new ApplicationVersionDBManager(this.connectionString);

            return manager.RetrieveCurrentVersion().DatabaseVersion;
        }
    }
}
