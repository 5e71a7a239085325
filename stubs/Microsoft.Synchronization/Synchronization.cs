// Stand-in for Microsoft Sync Framework 2.1, namespace Microsoft.Synchronization (the sync session
// types and the orchestrator). Only the members the Workforce code calls. The orchestrator runs
// each leg of a session as the framework's callers expect: both providers begin a session, the
// destination hands over its knowledge, the source returns change batches until the last one, the
// destination applies them, and the statistics of each leg are returned.
using System;
using System.Runtime.Serialization;

namespace Microsoft.Synchronization
{
    public enum SyncProviderPosition { Unknown, Local, Remote }

    public enum ConflictResolutionPolicy { ApplicationDefined, DestinationWins, SourceWins }

    public enum SyncDirectionOrder { Upload, Download, UploadAndDownload, DownloadAndUpload }

    [DataContract]
    public class SyncIdFormat
    {
        [DataMember] public bool IsVariableLength { get; set; }
        [DataMember] public ushort Length { get; set; }
    }

    [DataContract]
    public class SyncIdFormatGroup
    {
        public SyncIdFormatGroup()
        {
            ChangeUnitIdFormat = new SyncIdFormat();
            ReplicaIdFormat = new SyncIdFormat();
            ItemIdFormat = new SyncIdFormat();
        }

        [DataMember] public SyncIdFormat ChangeUnitIdFormat { get; set; }
        [DataMember] public SyncIdFormat ReplicaIdFormat { get; set; }
        [DataMember] public SyncIdFormat ItemIdFormat { get; set; }
    }

    /// <summary>
    /// SyncCallbacks has no members in this stub, while the framework's SyncCallbacks raises events
    /// such as item conflicts and progress, so nothing a provider or the orchestrator does here can
    /// report through it.
    /// </summary>
    public class SyncCallbacks { }

    public class SyncSessionContext
    {
        public SyncSessionContext(SyncIdFormatGroup idFormats, SyncCallbacks callbacks)
        {
            IdFormats = idFormats;
            Callbacks = callbacks;
        }

        public SyncIdFormatGroup IdFormats { get; private set; }
        public SyncCallbacks Callbacks { get; private set; }
    }

    /// <summary>What a replica knows: the scope it holds and the time of the last change it has applied.</summary>
    [DataContract]
    public class SyncKnowledge
    {
        /// <summary>
        /// The framework's SyncKnowledge tracks what each replica has seen through versions and is
        /// read through methods such as Contains. This stub holds only a scope name and a time, and
        /// the orchestrator hands it from the destination to the source without reading it.
        /// </summary>
        [DataMember] public string ScopeName { get; set; }
        [DataMember] public DateTime AppliedUpTo { get; set; }
    }

    /// <summary>One batch of changes; the source marks the last one.</summary>
    [DataContract]
    public class ChangeBatch
    {
        /// <summary>
        /// The framework's ChangeBatch holds the item changes and is marked last through
        /// SetLastBatch. This stub carries no changes, only a settable last-batch flag, a batch
        /// number and the source knowledge.
        /// </summary>
        [DataMember] public bool IsLastBatch { get; set; }
        [DataMember] public uint BatchNumber { get; set; }
        [DataMember] public SyncKnowledge SourceKnowledge { get; set; }
    }

    public class FullEnumerationChangeBatch : ChangeBatch { }

    /// <summary>
    /// SyncId carries no value in this stub, while the framework's SyncId wraps the bytes of an
    /// item, replica or change-unit id.
    /// </summary>
    public class SyncId { }

    [DataContract]
    public class SyncSessionStatistics
    {
        [DataMember] public uint ChangesApplied { get; set; }
        [DataMember] public uint ChangesFailed { get; set; }
    }

    public abstract class KnowledgeSyncProvider
    {
        public abstract SyncIdFormatGroup IdFormats { get; }
        public abstract void BeginSession(SyncProviderPosition position, SyncSessionContext syncSessionContext);
        public abstract void EndSession(SyncSessionContext syncSessionContext);
        public abstract void GetSyncBatchParameters(out uint batchSize, out SyncKnowledge knowledge);
        public abstract ChangeBatch GetChangeBatch(uint batchSize, SyncKnowledge destinationKnowledge, out object changeDataRetriever);
        public abstract FullEnumerationChangeBatch GetFullEnumerationChangeBatch(uint batchSize, SyncId lowerEnumerationBound, SyncKnowledge knowledgeForDataRetrieval, out object changeDataRetriever);
        public abstract void ProcessChangeBatch(ConflictResolutionPolicy resolutionPolicy, ChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallbacks, SyncSessionStatistics sessionStatistics);
        public abstract void ProcessFullEnumerationChangeBatch(ConflictResolutionPolicy resolutionPolicy, FullEnumerationChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallbacks, SyncSessionStatistics sessionStatistics);
    }

    public class SyncOperationStatistics
    {
        public DateTime SyncStartTime { get; internal set; }
        public DateTime SyncEndTime { get; internal set; }
        public int UploadChangesApplied { get; internal set; }
        public int UploadChangesFailed { get; internal set; }
        public int UploadChangesTotal { get { return UploadChangesApplied + UploadChangesFailed; } }
        public int DownloadChangesApplied { get; internal set; }
        public int DownloadChangesFailed { get; internal set; }
        public int DownloadChangesTotal { get { return DownloadChangesApplied + DownloadChangesFailed; } }
    }

    public class SyncOrchestrator
    {
        public SyncOrchestrator()
        {
            Direction = SyncDirectionOrder.Upload;
        }

        public KnowledgeSyncProvider LocalProvider { get; set; }
        public KnowledgeSyncProvider RemoteProvider { get; set; }
        public SyncDirectionOrder Direction { get; set; }

        /// <summary>Upload sends the local provider's changes to the remote one; Download the reverse.</summary>
        public SyncOperationStatistics Synchronize()
        {
            if (LocalProvider == null || RemoteProvider == null)
                throw new InvalidOperationException("Both LocalProvider and RemoteProvider must be set before Synchronize.");

            var statistics = new SyncOperationStatistics { SyncStartTime = DateTime.Now };
            var context = new SyncSessionContext(LocalProvider.IdFormats, new SyncCallbacks());
            LocalProvider.BeginSession(SyncProviderPosition.Local, context);
            try
            {
                RemoteProvider.BeginSession(SyncProviderPosition.Remote, context);
                try
                {
                    bool uploadFirst = Direction != SyncDirectionOrder.Download && Direction != SyncDirectionOrder.DownloadAndUpload;
                    bool both = Direction == SyncDirectionOrder.UploadAndDownload || Direction == SyncDirectionOrder.DownloadAndUpload;
                    for (int leg = 0; leg < (both ? 2 : 1); leg++)
                    {
                        bool upload = uploadFirst == (leg == 0);
                        SyncSessionStatistics applied = upload ? Transfer(LocalProvider, RemoteProvider) : Transfer(RemoteProvider, LocalProvider);
                        if (upload) { statistics.UploadChangesApplied = (int)applied.ChangesApplied; statistics.UploadChangesFailed = (int)applied.ChangesFailed; }
                        else { statistics.DownloadChangesApplied = (int)applied.ChangesApplied; statistics.DownloadChangesFailed = (int)applied.ChangesFailed; }
                    }
                }
                finally
                {
                    RemoteProvider.EndSession(context);
                }
            }
            finally
            {
                LocalProvider.EndSession(context);
            }
            statistics.SyncEndTime = DateTime.Now;
            return statistics;
        }

        private static SyncSessionStatistics Transfer(KnowledgeSyncProvider source, KnowledgeSyncProvider destination)
        {
            var total = new SyncSessionStatistics();
            uint batchSize;
            SyncKnowledge knowledge;
            destination.GetSyncBatchParameters(out batchSize, out knowledge);
            ChangeBatch batch;
            do
            {
                object changeData;
                batch = source.GetChangeBatch(batchSize, knowledge, out changeData);
                var batchStatistics = new SyncSessionStatistics();
                destination.ProcessChangeBatch(ConflictResolutionPolicy.ApplicationDefined, batch, changeData, new SyncCallbacks(), batchStatistics);
                total.ChangesApplied += batchStatistics.ChangesApplied;
                total.ChangesFailed += batchStatistics.ChangesFailed;
            }
            while (batch != null && !batch.IsLastBatch);
            return total;
        }
    }
}
