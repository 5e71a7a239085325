// Stand-in for Microsoft Sync Framework 2.1, namespace Microsoft.Synchronization.Data.SqlServer:
// the SQL Server provider, scope provisioning and deprovisioning. Only the members the Workforce
// code calls. This is not the framework's engine: it creates no tracking tables, triggers or
// procedures and records no changes. A source's change batch holds every row of the scope's tables
// that their filters select; the destination updates or inserts each by its primary key (deletions
// are not carried). Knowledge names the scope and is checked against the source's, change batches
// raise the provider events the callers handle, and provisioning keeps scope templates and scopes
// (description and filters) in three tables of the database: scope_templates, scope_info and
// scope_config.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Microsoft.Synchronization.Data.SqlServer
{
    public enum SqlSyncScopeProvisioningType { Scope, Template }

    public class SqlSyncProvider : KnowledgeSyncProvider
    {
        private readonly string scopeName;
        private readonly SqlConnection connection;
        private SyncIdFormatGroup idFormats;

        public SqlSyncProvider(string scopeName, SqlConnection connection)
        {
            this.scopeName = scopeName;
            this.connection = connection;
            MemoryDataCacheSize = 0;
            ApplicationTransactionSize = 0;
            CommandTimeout = 30;
        }

        /// <summary>
        /// These size settings are never read to split work. In Sync Framework a nonzero
        /// MemoryDataCacheSize spools changes to batch files and raises BatchSpooled and
        /// BatchApplied, and ApplicationTransactionSize sets how many changes go into each
        /// transaction. This stub always sends one batch, raises neither event, and ignores
        /// ApplicationTransactionSize.
        /// </summary>
        public uint ApplicationTransactionSize { get; set; }
        public uint MemoryDataCacheSize { get; set; }
        public int CommandTimeout { get; set; }

        public event EventHandler<DbApplyingChangesEventArgs> ApplyingChanges;
        public event EventHandler<DbChangesSelectedEventArgs> ChangesSelected;
        public event EventHandler<DbChangesAppliedEventArgs> ChangesApplied;
#pragma warning disable 67 // batches are not spooled to files by the stand-in
        public event EventHandler<DbBatchAppliedEventArgs> BatchApplied;
        public event EventHandler<DbBatchSpooledEventArgs> BatchSpooled;
#pragma warning restore 67

        public override SyncIdFormatGroup IdFormats
        {
            get
            {
                if (idFormats == null)
                {
                    idFormats = new SyncIdFormatGroup();
                    idFormats.ChangeUnitIdFormat.Length = 1;
                    idFormats.ReplicaIdFormat.Length = 16;
                    idFormats.ItemIdFormat.IsVariableLength = true;
                    idFormats.ItemIdFormat.Length = 10240;
                }
                return idFormats;
            }
        }

        public override void BeginSession(SyncProviderPosition position, SyncSessionContext syncSessionContext)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
        }

        public override void EndSession(SyncSessionContext syncSessionContext)
        {
            connection.Close();
        }

        public override void GetSyncBatchParameters(out uint batchSize, out SyncKnowledge knowledge)
        {
            batchSize = MemoryDataCacheSize;
            knowledge = new SyncKnowledge { ScopeName = scopeName };
        }

        public override ChangeBatch GetChangeBatch(uint batchSize, SyncKnowledge destinationKnowledge, out object changeDataRetriever)
        {
            // Knowledge here carries only the scope name, so this comparison is all it decides.
            // Sync Framework's knowledge also records which versions the destination already has,
            // and its provider sends only the changes missing from it.
            if (destinationKnowledge == null || !string.Equals(destinationKnowledge.ScopeName, scopeName, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException(string.Format("The destination knowledge is for scope '{0}', not '{1}'.", destinationKnowledge == null ? null : destinationKnowledge.ScopeName, scopeName));

            ScopeConfig config = Scope();
            var context = new DbSyncContext { ScopeName = scopeName, DataSet = new DataSet(scopeName) };
            ScopeStore.Run(connection, cmd =>
            {
                // Every row of each table of the scope that the table's filter selects, as an added row.
                foreach (DbSyncTableDescription table in config.Description.Tables)
                {
                    SqlSyncTableProvisioning filter = config.Tables.FirstOrDefault(t => string.Equals(t.UnquotedLocalName, table.LocalName, StringComparison.OrdinalIgnoreCase));
                    // Here [side] is the base table itself, so the clause reads the table's own
                    // columns. In Sync Framework [side] names the tracking table, which holds
                    // copies of the columns given to AddFilterColumn; those columns are only kept
                    // by this stub.
                    cmd.CommandText = "SELECT [side].* FROM [" + table.LocalName + "] [side]" + (string.IsNullOrEmpty(filter?.FilterClause) ? "" : " WHERE " + filter.FilterClause.Replace("[base].", "[side]."));
                    cmd.Parameters.Clear();
                    foreach (SqlParameter parameter in filter?.FilterParameters ?? new SqlSyncFilterParameterCollection())
                        cmd.Parameters.Add(new SqlParameter(parameter.ParameterName, parameter.SqlDbType) { Value = parameter.Value });
                    new SqlDataAdapter(cmd) { AcceptChangesDuringFill = false }.Fill(context.DataSet, table.LocalName);
                }
                return 0;
            }, CommandTimeout);
            if (ChangesSelected != null)
                ChangesSelected(this, new DbChangesSelectedEventArgs(context));
            changeDataRetriever = context;
            return new ChangeBatch { IsLastBatch = true, BatchNumber = 1, SourceKnowledge = new SyncKnowledge { ScopeName = scopeName } };
        }

        /// <summary>The scope's description and filters as provisioned in this database.</summary>
        private ScopeConfig Scope()
        {
            ScopeConfig config = ScopeStore.Load(connection, CommandTimeout, "scope_info", scopeName);
            if (config == null)
                throw new InvalidOperationException(string.Format("The database is not provisioned for scope '{0}'.", scopeName));
            return config;
        }

        /// <summary>Raises ApplyingChanges, writes the rows that arrive and counts them, then raises ChangesApplied.</summary>
        public override void ProcessChangeBatch(ConflictResolutionPolicy resolutionPolicy, ChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallbacks, SyncSessionStatistics sessionStatistics)
        {
            var context = changeDataRetriever as DbSyncContext;
            if (context == null)
                throw new ArgumentException("The change data is not a DbSyncContext.", "changeDataRetriever");
            if (ApplyingChanges != null)
                ApplyingChanges(this, new DbApplyingChangesEventArgs(context));
            ScopeConfig config = Scope();
            // Rows are written one by one without a transaction, so rows written before a failure
            // stay written. Sync Framework applies a batch inside a database transaction.
            ScopeStore.Run(connection, cmd =>
            {
                foreach (DataTable table in context.DataSet.Tables)
                {
                    // Each row is written by the table's primary key: updated where it is, inserted where not.
                    var columns = table.Columns.Cast<DataColumn>().Select(c => "[" + c.ColumnName + "]").ToList();
                    var keys = config.Description.Tables.First(t => string.Equals(t.LocalName, table.TableName, StringComparison.OrdinalIgnoreCase)).Columns.Where(c => c.IsPrimaryKey)
                        .Select(c => "[" + c.Name + "] = @p" + table.Columns.IndexOf(c.Name));
                    string update = "UPDATE [" + table.TableName + "] SET " + string.Join(", ", columns.Select((c, i) => c + " = @p" + i)) + " WHERE " + string.Join(" AND ", keys);
                    string insert = "INSERT INTO [" + table.TableName + "] (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
                    foreach (DataRow row in table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted))
                    {
                        cmd.Parameters.Clear();
                        for (int i = 0; i < columns.Count; i++)
                            cmd.Parameters.AddWithValue("@p" + i, row[i]);
                        try
                        {
                            cmd.CommandText = update;
                            if (cmd.ExecuteNonQuery() == 0)
                            {
                                cmd.CommandText = insert;
                                cmd.ExecuteNonQuery();
                            }
                            sessionStatistics.ChangesApplied++;
                        }
                        catch (SqlException)
                        {
                            // A failing row is only counted here, and resolutionPolicy is never
                            // read. Sync Framework's provider raises ApplyChangeFailed for a
                            // failed or conflicting change and lets the handler choose the action;
                            // this stub has no such event.
                            sessionStatistics.ChangesFailed++;
                        }
                    }
                }
                return 0;
            }, CommandTimeout);
            if (ChangesApplied != null)
                ChangesApplied(this, new DbChangesAppliedEventArgs(context));
        }

        public override FullEnumerationChangeBatch GetFullEnumerationChangeBatch(uint batchSize, SyncId lowerEnumerationBound, SyncKnowledge knowledgeForDataRetrieval, out object changeDataRetriever)
        {
            throw new NotSupportedException();
        }

        public override void ProcessFullEnumerationChangeBatch(ConflictResolutionPolicy resolutionPolicy, FullEnumerationChangeBatch sourceChanges, object changeDataRetriever, SyncCallbacks syncCallbacks, SyncSessionStatistics sessionStatistics)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>Filter parameters of a table; one SqlParameter may be added to several tables.</summary>
    public class SqlSyncFilterParameterCollection : Collection<SqlParameter>
    {
        public SqlParameter this[string parameterName]
        {
            get { return this.First(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        }

        /// <summary>Setting a value on one table's parameter leaves the other tables' values alone.</summary>
        protected override void InsertItem(int index, SqlParameter item)
        {
            base.InsertItem(index, new SqlParameter(item.ParameterName, item.SqlDbType) { Value = item.Value });
        }
    }

    [DataContract]
    public class SqlSyncTableProvisioning
    {
        public SqlSyncTableProvisioning(string name)
        {
            UnquotedLocalName = name;
            FilterColumns = new List<string>();
            FilterParameters = new SqlSyncFilterParameterCollection();
        }

        [DataMember] public string UnquotedLocalName { get; private set; }
        [DataMember] public string FilterClause { get; set; }
        [DataMember] public List<string> FilterColumns { get; private set; }
        public SqlSyncFilterParameterCollection FilterParameters { get; private set; }

        public void AddFilterColumn(string columnName)
        {
            FilterColumns.Add(columnName);
        }

        [DataMember] private string[][] StoredParameters
        {
            get { return FilterParameters.Select(p => new[] { p.ParameterName, p.SqlDbType.ToString(), p.Value == null ? null : Convert.ToString(p.Value) }).ToArray(); }
            set
            {
                FilterParameters = new SqlSyncFilterParameterCollection();
                foreach (string[] p in value)
                {
                    var type = (SqlDbType)Enum.Parse(typeof(SqlDbType), p[1]);
                    FilterParameters.Add(new SqlParameter(p[0], type) { Value = type == SqlDbType.UniqueIdentifier && p[2] != null ? new Guid(p[2]) : (object)p[2] });
                }
            }
        }
    }

    public class SqlSyncTableProvisioningCollection : Collection<SqlSyncTableProvisioning>
    {
        public SqlSyncTableProvisioning this[string tableName]
        {
            get
            {
                SqlSyncTableProvisioning table = this.FirstOrDefault(t => string.Equals(t.UnquotedLocalName, tableName, StringComparison.OrdinalIgnoreCase));
                if (table == null)
                    throw new KeyNotFoundException(string.Format("Table '{0}' is not in the scope.", tableName));
                return table;
            }
        }
    }

    /// <summary>What scope_config keeps for a scope or template.</summary>
    [DataContract]
    internal class ScopeConfig
    {
        [DataMember] public DbSyncScopeDescription Description;
        [DataMember] public List<SqlSyncTableProvisioning> Tables;
    }

    public class SqlSyncScopeProvisioning
    {
        private readonly SqlConnection connection;
        private DbSyncScopeDescription description;
        private SqlSyncScopeProvisioningType type;

        public SqlSyncScopeProvisioning(SqlConnection connection)
            : this(connection, null, SqlSyncScopeProvisioningType.Scope)
        { }

        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scopeDescription)
            : this(connection, scopeDescription, SqlSyncScopeProvisioningType.Scope)
        { }

        public SqlSyncScopeProvisioning(SqlConnection connection, DbSyncScopeDescription scopeDescription, SqlSyncScopeProvisioningType provisioningType)
        {
            this.connection = connection;
            this.type = provisioningType;
            CommandTimeout = 30;
            Tables = new SqlSyncTableProvisioningCollection();
            Describe(scopeDescription);
        }

        public int CommandTimeout { get; set; }
        public string UserComment { get; set; }
        public SqlSyncTableProvisioningCollection Tables { get; private set; }

        // The stand-in creates no tables or procedures, so these defaults are only kept.
        public DbSyncCreationOption CreateTableDefault { get; private set; }
        public void SetCreateTableDefault(DbSyncCreationOption option) { CreateTableDefault = option; }
        public void SetUseBulkProceduresDefault(bool useBulkProcedures) { }
        public void SetCreateProceduresDefault(DbSyncCreationOption option) { }
        public void SetCreateProceduresForAdditionalScopeDefault(DbSyncCreationOption option) { }

        private void Describe(DbSyncScopeDescription scopeDescription)
        {
            description = scopeDescription;
            Tables.Clear();
            if (scopeDescription != null)
                foreach (DbSyncTableDescription table in scopeDescription.Tables)
                    Tables.Add(new SqlSyncTableProvisioning(table.LocalName));
        }

        public bool ScopeExists(string scopeName)
        {
            return ScopeStore.ConfigId(connection, CommandTimeout, "scope_info", scopeName) != null;
        }

        public bool TemplateExists(string templateName)
        {
            return ScopeStore.ConfigId(connection, CommandTimeout, "scope_templates", templateName) != null;
        }

        /// <summary>Takes the template's tables and filters for a new scope; filter values are set afterwards.</summary>
        public void PopulateFromTemplate(string scopeName, string templateName)
        {
            ScopeConfig config = ScopeStore.Load(connection, CommandTimeout, "scope_templates", templateName);
            if (config == null)
                throw new InvalidOperationException(string.Format("No scope template named '{0}'.", templateName));
            config.Description.ScopeName = scopeName;
            description = config.Description;
            Tables.Clear();
            foreach (SqlSyncTableProvisioning table in config.Tables)
                Tables.Add(table);
            type = SqlSyncScopeProvisioningType.Scope;
        }

        public void Apply()
        {
            if (description == null)
                throw new InvalidOperationException("No scope description to apply.");
            string store = type == SqlSyncScopeProvisioningType.Template ? "scope_templates" : "scope_info";
            if (ScopeStore.ConfigId(connection, CommandTimeout, store, description.ScopeName) != null)
                throw new InvalidOperationException(string.Format("'{0}' is already provisioned.", description.ScopeName));
            ScopeStore.Save(connection, CommandTimeout, store, description.ScopeName, UserComment, new ScopeConfig { Description = description, Tables = Tables.ToList() });
        }
    }

    public class SqlSyncScopeDeprovisioning
    {
        private readonly SqlConnection connection;

        public SqlSyncScopeDeprovisioning(SqlConnection connection)
        {
            this.connection = connection;
            CommandTimeout = 30;
        }

        public int CommandTimeout { get; set; }

        public void DeprovisionScope(string scopeName) { ScopeStore.Remove(connection, CommandTimeout, "scope_info", scopeName); }

        public void DeprovisionTemplate(string templateName) { ScopeStore.Remove(connection, CommandTimeout, "scope_templates", templateName); }

        /// <summary>Removes every scope and template with the store's tables.</summary>
        public void DeprovisionStore()
        {
            ScopeStore.Run(connection, cmd =>
            {
                foreach (string table in ScopeStore.TableNames)
                {
                    cmd.CommandText = "DROP TABLE " + table;
                    if (ScopeStore.Exists(cmd, table))
                        cmd.ExecuteNonQuery();
                }
                return 0;
            }, CommandTimeout);
        }
    }

    public static class SqlSyncDescriptionBuilder
    {
        public static DbSyncScopeDescription GetDescriptionForScope(string scopeName, SqlConnection connection)
        {
            ScopeConfig config = ScopeStore.Load(connection, 30, "scope_info", scopeName);
            if (config == null)
                throw new InvalidOperationException(string.Format("The database has no scope named '{0}'.", scopeName));
            return config.Description;
        }
    }

    /// <summary>The three tables that hold scopes and templates; scope_templates has the columns the Workforce code reads.</summary>
    internal static class ScopeStore
    {
        internal static readonly string[] TableNames = { "scope_templates", "scope_info", "scope_config" };

        /// <summary>
        /// This scope_info names its scope in scope_name and keeps no sync knowledge. Sync
        /// Framework's scope_info uses sync_scope_name and also stores each scope's knowledge, so
        /// queries written for the real table's columns fail against this one.
        /// </summary>
        private static readonly string[] Creates =
        {
            "CREATE TABLE scope_templates (template_id INT IDENTITY(1,1) NOT NULL PRIMARY KEY, template_name NVARCHAR(100) NOT NULL, template_config_id UNIQUEIDENTIFIER NOT NULL, template_description NVARCHAR(MAX) NOT NULL)",
            "CREATE TABLE scope_info (scope_name NVARCHAR(100) NOT NULL PRIMARY KEY, scope_config_id UNIQUEIDENTIFIER NOT NULL, scope_user_comment NVARCHAR(MAX) NULL)",
            "CREATE TABLE scope_config (config_id UNIQUEIDENTIFIER NOT NULL PRIMARY KEY, config_data NVARCHAR(MAX) NOT NULL)"
        };

        private static string NameColumn(string store) { return store == "scope_info" ? "scope_name" : "template_name"; }
        private static string ConfigColumn(string store) { return store == "scope_info" ? "scope_config_id" : "template_config_id"; }

        internal static T Run<T>(SqlConnection connection, Func<SqlCommand, T> work, int timeout)
        {
            bool opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                using (SqlCommand cmd = connection.CreateCommand())
                {
                    cmd.CommandTimeout = timeout;
                    return work(cmd);
                }
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        internal static bool Exists(SqlCommand cmd, string table)
        {
            string text = cmd.CommandText;
            cmd.CommandText = "SELECT COUNT(*) FROM sys.tables WHERE name = @table";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@table", table);
            bool exists = Convert.ToInt32(cmd.ExecuteScalar()) > 0;
            cmd.Parameters.Clear();
            cmd.CommandText = text;
            return exists;
        }

        internal static Guid? ConfigId(SqlConnection connection, int timeout, string store, string name)
        {
            return Run(connection, cmd => ConfigId(cmd, store, name), timeout);
        }

        private static Guid? ConfigId(SqlCommand cmd, string store, string name)
        {
            if (!Exists(cmd, store))
                return null;
            cmd.CommandText = string.Format("SELECT {0} FROM {1} WHERE {2} = @name", ConfigColumn(store), store, NameColumn(store));
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@name", name);
            object id = cmd.ExecuteScalar();
            return id == null || id == DBNull.Value ? (Guid?)null : (Guid)id;
        }

        internal static ScopeConfig Load(SqlConnection connection, int timeout, string store, string name)
        {
            return Run(connection, cmd =>
            {
                Guid? id = ConfigId(cmd, store, name);
                if (id == null)
                    return null;
                cmd.CommandText = "SELECT config_data FROM scope_config WHERE config_id = @id";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@id", id.Value);
                using (var reader = XmlReader.Create(new StringReader((string)cmd.ExecuteScalar())))
                    return (ScopeConfig)new DataContractSerializer(typeof(ScopeConfig)).ReadObject(reader);
            }, timeout);
        }

        internal static void Save(SqlConnection connection, int timeout, string store, string name, string comment, ScopeConfig config)
        {
            var xml = new StringBuilder();
            using (var writer = XmlWriter.Create(xml))
                new DataContractSerializer(typeof(ScopeConfig)).WriteObject(writer, config);
            Run(connection, cmd =>
            {
                for (int i = 0; i < TableNames.Length; i++)
                {
                    cmd.CommandText = Creates[i];
                    if (!Exists(cmd, TableNames[i]))
                        cmd.ExecuteNonQuery();
                }
                Guid id = Guid.NewGuid();
                cmd.CommandText = "INSERT INTO scope_config (config_id, config_data) VALUES (@id, @data)";
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@data", xml.ToString());
                cmd.ExecuteNonQuery();
                cmd.Parameters.Clear();
                cmd.CommandText = store == "scope_info"
                    ? "INSERT INTO scope_info (scope_name, scope_config_id, scope_user_comment) VALUES (@name, @id, @comment)"
                    : "INSERT INTO scope_templates (template_name, template_config_id, template_description) VALUES (@name, @id, @comment)";
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@comment", comment ?? string.Empty);
                return cmd.ExecuteNonQuery();
            }, timeout);
        }

        internal static void Remove(SqlConnection connection, int timeout, string store, string name)
        {
            Run(connection, cmd =>
            {
                Guid? id = ConfigId(cmd, store, name);
                if (id == null)
                    throw new InvalidOperationException(string.Format("'{0}' is not provisioned.", name));
                cmd.CommandText = string.Format("DELETE FROM {0} WHERE {1} = @name; DELETE FROM scope_config WHERE config_id = @id", store, NameColumn(store));
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@name", name);
                cmd.Parameters.AddWithValue("@id", id.Value);
                return cmd.ExecuteNonQuery();
            }, timeout);
        }
    }
}
