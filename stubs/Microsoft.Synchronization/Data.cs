// Stand-in for Microsoft Sync Framework 2.1, namespace Microsoft.Synchronization.Data: the scope,
// table and column descriptions, the change context handed between providers, and the provider
// event arguments. Only the members the Workforce code calls, plus the names the stand-in needs.
using System;
using System.Collections.ObjectModel;
using System.Data;
using System.Runtime.Serialization;

namespace Microsoft.Synchronization.Data
{
    public enum DbSyncCreationOption { Skip, Create, CreateOrUseExisting }

    /// <summary>The changes of one batch: a DataSet with a table per synchronised table.</summary>
    [DataContract]
    public class DbSyncContext
    {
        [DataMember] public string ScopeName { get; set; }
        [DataMember] public DataSet DataSet { get; set; }
    }

    public class DbApplyingChangesEventArgs : EventArgs
    {
        public DbApplyingChangesEventArgs(DbSyncContext context) { Context = context; }
        public DbSyncContext Context { get; private set; }
    }

    public class DbChangesSelectedEventArgs : EventArgs
    {
        public DbChangesSelectedEventArgs(DbSyncContext context) { Context = context; }
        public DbSyncContext Context { get; private set; }
    }

    public class DbChangesAppliedEventArgs : EventArgs
    {
        public DbChangesAppliedEventArgs(DbSyncContext context) { Context = context; }
        public DbSyncContext Context { get; private set; }
    }

    public class DbBatchSpooledEventArgs : EventArgs
    {
        public int CurrentBatchNumber { get; set; }
        public string BatchFileName { get; set; }
    }

    public class DbBatchAppliedEventArgs : EventArgs
    {
        public int CurrentBatchNumber { get; set; }
        public int TotalBatchesToApply { get; set; }
    }

    [DataContract]
    public class DbSyncColumnDescription
    {
        public DbSyncColumnDescription(string name, string type)
        {
            Name = name;
            Type = type;
            IsNullable = true;
        }

        [DataMember] public string Name { get; set; }
        [DataMember] public string Type { get; set; }
        [DataMember] public bool IsPrimaryKey { get; set; }
        [DataMember] public bool IsNullable { get; set; }
        [DataMember] public string DefaultValue { get; set; }
        [DataMember] public string Size { get; set; }
        [DataMember] public int Precision { get; set; }
        [DataMember] public int Scale { get; set; }
    }

    [DataContract]
    public class DbSyncTableDescription
    {
        public DbSyncTableDescription(string name)
        {
            LocalName = name;
            Columns = new Collection<DbSyncColumnDescription>();
        }

        [DataMember] public string LocalName { get; set; }
        /// <summary>
        /// The global name is always the local name here. A Sync Framework table description has a
        /// separate GlobalName, from which UnquotedGlobalName is taken.
        /// </summary>
        public string UnquotedGlobalName { get { return LocalName; } }
        [DataMember] public Collection<DbSyncColumnDescription> Columns { get; private set; }
    }

    [DataContract]
    public class DbSyncScopeDescription
    {
        public DbSyncScopeDescription(string scopeName)
        {
            ScopeName = scopeName;
            Tables = new Collection<DbSyncTableDescription>();
        }

        [DataMember] public string ScopeName { get; set; }
        [DataMember] public Collection<DbSyncTableDescription> Tables { get; private set; }
    }

    public class DbSyncForeignKeyConstraint
    {
        public DbSyncForeignKeyConstraint(string constraintName, string parentTableName, string childTableName, Collection<string> parentKeyColumns, Collection<string> childKeyColumns)
        {
            ConstraintName = constraintName;
            ParentTableName = parentTableName;
            ChildTableName = childTableName;
            ParentKeyColumns = parentKeyColumns;
            ChildKeyColumns = childKeyColumns;
        }

        public string ConstraintName { get; private set; }
        public string ParentTableName { get; private set; }
        public string ChildTableName { get; private set; }
        public Collection<string> ParentKeyColumns { get; private set; }
        public Collection<string> ChildKeyColumns { get; private set; }
    }
}
