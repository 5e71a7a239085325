using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Microsoft.Synchronization;
using Microsoft.Synchronization.Data;

namespace Sync.Library
{
    /// <summary>
    /// The WCF synchronisation contract: <see cref="SyncService"/> serves it and <see cref="SyncProxy"/>
    /// calls it. A sync session runs BeginSession, GetKnowledge, GetChanges/ApplyChanges, EndSession on
    /// one service instance.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Allowed)]
    [ServiceKnownType(typeof(DbSyncContext))]
    public interface ISyncContract
    {
        [OperationContract]
        void BeginSession(string scopeName, SyncIdFormatGroup idFormatGroup);

        [OperationContract]
        void GetKnowledge(out uint batchSize, out SyncKnowledge knowledge);

        [OperationContract]
        [ChangeDataKnownType]
        ChangeBatch GetChanges(uint batchSize, SyncKnowledge destinationKnowledge, out object changeData);

        [OperationContract]
        [ChangeDataKnownType]
        void ApplyChanges(ConflictResolutionPolicy resolutionPolicy, ChangeBatch sourceChanges, object changeData, ref SyncSessionStatistics sessionStatistics);

        [OperationContract]
        void EndSession();

        [OperationContract]
        Guid CreateGroup(string groupName);

        [OperationContract]
        void ProvisionServer(Guid clientId);

        [OperationContract]
        DbSyncScopeDescription GetScopeDescription(string scopeName);

        [OperationContract]
        int Ping();

        [OperationContract]
        bool CanUpgradeClient(Version toVersion);

        [OperationContract]
        Version CurrentServerDatabaseVersion();
    }

    /// <summary>
    /// Lets the changeData object of an operation travel as a <see cref="DbSyncContext"/>. Mono's WCF
    /// reads no [ServiceKnownType], so the operation's serializer is built here with that known type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ChangeDataKnownTypeAttribute : Attribute, IOperationBehavior
    {
        private sealed class Serializer : DataContractSerializerOperationBehavior
        {
            public Serializer(OperationDescription operation) : base(operation) { }

            public override XmlObjectSerializer CreateSerializer(Type type, string name, string ns, IList<Type> knownTypes)
            {
                var types = new List<Type>(knownTypes ?? new Type[0]) { typeof(DbSyncContext) };
                return base.CreateSerializer(type, name, ns, types);
            }
        }

        // The serializer behaviour is applied to a copy of the operation that carries it, since the
        // operation's own behaviours are being enumerated while this one is applied.
        private static IOperationBehavior WithSerializer(OperationDescription operation, out OperationDescription copy)
        {
            copy = new OperationDescription(operation.Name, operation.DeclaringContract) { SyncMethod = operation.SyncMethod };
            foreach (MessageDescription message in operation.Messages)
                copy.Messages.Add(message);
            var serializer = new Serializer(copy);
            copy.Behaviors.Add(serializer);
            return serializer;
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
            OperationDescription copy;
            WithSerializer(operationDescription, out copy).ApplyClientBehavior(copy, clientOperation);
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            OperationDescription copy;
            WithSerializer(operationDescription, out copy).ApplyDispatchBehavior(copy, dispatchOperation);
        }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }

        public void Validate(OperationDescription operationDescription) { }
    }
}
