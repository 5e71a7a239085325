/*
 * Acts as the client-side KnowledgeSyncProvider, forwarding each call over WCF to a remote
 * ISyncContract endpoint so a local sync session can treat the server as an ordinary provider. The
 * constructor builds the channel once. The stored scope name is sent with BeginSession, which must
 * come before the knowledge, change and apply calls because the remote side creates its provider
 * there. Batch methods map one to one onto contract operations, and full enumeration is not
 * offered. The extra public methods reach the server's provisioning, grouping and version
 * operations over the same channel.
 */
using System;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;
using System.ServiceModel;
using Microsoft.Synchronization.Data.SqlServer;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Transactions;

namespace Sync.Library
{
    /// <summary>
    /// SyncProxy transforms WCF synchronization contract requests to <see cref="KnowledgeSyncProvider"/>
    /// requests. 
    /// </summary>
    public class SyncProxy : KnowledgeSyncProvider
    {
        /// <summary>
        /// Sent to the service in BeginSession so it opens the matching scope.
        /// </summary>
        private String scopeName;

        /// <summary>
        /// Created once in the constructor and reused for every call during the proxy's lifetime.
        /// </summary>
        private ISyncContract proxy;

        /// <summary>
        /// Built lazily by IdFormats and also sent to the service in BeginSession.
        /// </summary>
        private SyncIdFormatGroup idFormatGroup;

        public SyncProxy(String scopeName, string url)
        {            
            this.scopeName = scopeName;
            
            // Every size limit is raised to Int32.MaxValue and the send, receive and open timeouts
            // to one hour, which lets large change batches through. Security mode is None and
            // reliable session is on.
            WSHttpBinding binding = new WSHttpBinding();
            binding.MaxBufferPoolSize = 2147483647;
            binding.MaxReceivedMessageSize = 2147483647;
            binding.SendTimeout = new TimeSpan(1, 0, 0);
            binding.ReceiveTimeout = new TimeSpan(1, 0, 0);
            binding.OpenTimeout = new TimeSpan(1, 0, 0);
            binding.Security.Mode =SecurityMode.None;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReliableSession.Enabled = true;

            ChannelFactory<ISyncContract> factory = new ChannelFactory<ISyncContract>(binding, new EndpointAddress(url));
            // Mono's factory for this binding leaves a transaction of its own as the thread's ambient
            // one; the caller's later database work must not enlist in it, so the caller's is put back.
            Transaction ambient = Transaction.Current;
            proxy = factory.CreateChannel();
            Transaction.Current = ambient;
        }

        public override SyncIdFormatGroup IdFormats
        {
            get
            {
                // Created on first read and then cached. Change unit ids are a fixed 1 byte,
                // replica ids a fixed 16 bytes, and item ids are variable length up to 10240
                // bytes.
                if (this.idFormatGroup == null)
                {
                    this.idFormatGroup = new SyncIdFormatGroup();

                    this.idFormatGroup.ChangeUnitIdFormat.IsVariableLength = false;
                    this.idFormatGroup.ChangeUnitIdFormat.Length = 1;

                    this.idFormatGroup.ReplicaIdFormat.IsVariableLength = false;
                    this.idFormatGroup.ReplicaIdFormat.Length = 16;

                    this.idFormatGroup.ItemIdFormat.IsVariableLength = true;
                    this.idFormatGroup.ItemIdFormat.Length = 10240;    
                }


                return this.idFormatGroup;
            }
        }

        public override void BeginSession(SyncProviderPosition position, SyncSessionContext syncSessionContext)             
        {            
            // The session context argument is not forwarded, because the service builds its own
            // context from the id formats sent here.
            proxy.BeginSession(this.scopeName,this.IdFormats);
        }

        public override void EndSession(SyncSessionContext syncSessionContext)
        {            
            proxy.EndSession();
        }

        public override void GetSyncBatchParameters(out uint batchSize, out SyncKnowledge knowledge)
        {            
            // The batch size and knowledge both come from the service's provider, not from local
            // state.
            proxy.GetKnowledge(out batchSize, out knowledge);
        }

        public override ChangeBatch GetChangeBatch(uint batchSize, SyncKnowledge destinationKnowledge, out object changeDataRetriever)
        {                        
            // The change data object returned by the service is handed back to the caller as it
            // is.
            return proxy.GetChanges(batchSize, destinationKnowledge, out changeDataRetriever);                        
        }

        public override void ProcessChangeBatch(ConflictResolutionPolicy resolutionPolicy, ChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallback, SyncSessionStatistics sessionStatistics)
        {            
            // The service fills a fresh statistics object through the ref parameter. Only the
            // applied and failed counts are copied into the caller's object, and the callbacks are
            // not forwarded.
            SyncSessionStatistics statistics = new SyncSessionStatistics();

            proxy.ApplyChanges(resolutionPolicy, sourceChanges, changeDataRetriever, ref statistics);

            sessionStatistics.ChangesApplied = statistics.ChangesApplied;
            sessionStatistics.ChangesFailed = statistics.ChangesFailed;
        }

        public override FullEnumerationChangeBatch GetFullEnumerationChangeBatch(uint batchSize, Microsoft.Synchronization.SyncId lowerEnumerationBound, SyncKnowledge knowledgeForDataRetrieval, out object changeDataRetriever)
        {            
            // Only batch-based enumeration is offered, so a full enumeration request ends in
            // NotSupportedException.
            throw new NotSupportedException();
        }

        public override void ProcessFullEnumerationChangeBatch(ConflictResolutionPolicy resolutionPolicy, FullEnumerationChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallback, SyncSessionStatistics sessionStatistics)
        {            
            throw new NotSupportedException();
        }

        /// <summary>
        /// This and the following methods pass straight through to the service and keep no local
        /// state.
        /// </summary>
        public DbSyncScopeDescription GetScopeDescription(string scopeName)
        {            
            return proxy.GetScopeDescription(scopeName);
        }

        public void ProvisionServer(Guid clientId)
        {            
            proxy.ProvisionServer(clientId);            
        }

        public Guid CreateGroup(String groupName)
        {                        
            return proxy.CreateGroup(groupName);                        
        }

        /// <summary>
        /// True only when the service finds that toVersion equals its current database version.
        /// </summary>
        public bool CanUpgradeClient(Version toVersion)
        {            
            return proxy.CanUpgradeClient(toVersion);            
        }

        public Version CurrentServerDatabaseVersion()
        {            
            return this.proxy.CurrentServerDatabaseVersion();            
        }

        public int Ping()
        {
            // The service always answers 1, so any reply shows the channel is reachable.
            return this.proxy.Ping();
        }
    }
}
