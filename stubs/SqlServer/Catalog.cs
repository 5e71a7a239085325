// Stands in for SQL Server: the system views (sysobjects, syscolumns, sysindexes, ...,
// INFORMATION_SCHEMA.*, sys.*), sp_helpindex and the catalog functions (OBJECT_ID, COLUMNPROPERTY,
// INDEXPROPERTY, DB_ID, DB_NAME), answered from SQLite's own catalog (sqlite_master and the T-SQL
// each table keeps there).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;

namespace SqlServer
{
    sealed class Catalog
    {
        /// <summary>SQL Server's system types: xtype, storage length, precision, scale.</summary>
        static readonly Dictionary<string, int[]> Types = new Dictionary<string, int[]>
        {
            ["bigint"] = new[] { 127, 8, 19, 0 }, ["binary"] = new[] { 173, 1, 0, 0 }, ["bit"] = new[] { 104, 1, 1, 0 },
            ["char"] = new[] { 175, 1, 0, 0 }, ["date"] = new[] { 40, 3, 10, 0 }, ["datetime"] = new[] { 61, 8, 23, 3 },
            ["decimal"] = new[] { 106, 9, 18, 0 }, ["float"] = new[] { 62, 8, 53, 0 }, ["image"] = new[] { 34, 16, 0, 0 },
            ["int"] = new[] { 56, 4, 10, 0 }, ["money"] = new[] { 60, 8, 19, 4 }, ["nchar"] = new[] { 239, 2, 0, 0 },
            ["ntext"] = new[] { 99, 16, 0, 0 }, ["numeric"] = new[] { 108, 9, 18, 0 }, ["nvarchar"] = new[] { 231, 2, 0, 0 },
            ["real"] = new[] { 59, 4, 24, 0 }, ["smalldatetime"] = new[] { 58, 4, 16, 0 }, ["smallint"] = new[] { 52, 2, 5, 0 },
            ["smallmoney"] = new[] { 122, 4, 10, 4 }, ["text"] = new[] { 35, 16, 0, 0 }, ["timestamp"] = new[] { 189, 8, 0, 0 },
            ["tinyint"] = new[] { 48, 1, 3, 0 }, ["uniqueidentifier"] = new[] { 36, 16, 0, 0 }, ["varbinary"] = new[] { 165, 1, 0, 0 },
            ["varchar"] = new[] { 167, 1, 0, 0 }, ["xml"] = new[] { 241, -1, 0, 0 },
        };

        /// <summary>Catalog tables: SQLite name and SQL Server column declarations.</summary>
        static readonly string[][] Views =
        {
            new[] { "temp.sysobjects", "name sysname, id int, xtype char(2), type char(2), parent_obj int, uid smallint" },
            new[] { "temp.syscolumns", "id int, colid smallint, name sysname, xtype tinyint, length smallint, prec smallint, scale int, isnullable int, cdefault int, iscomputed int, collation sysname" },
            new[] { "temp.systypes", "name sysname, xtype tinyint" },
            new[] { "temp.syscomments", "id int, number smallint, text nvarchar(4000)" },
            new[] { "temp.sysindexes", "id int, indid smallint, name sysname, OrigFillFactor tinyint" },
            new[] { "temp.sysindexkeys", "id int, indid smallint, colid smallint, keyno smallint" },
            new[] { "temp.sysconstraints", "constid int, id int, colid smallint" },
            new[] { "temp.sysforeignkeys", "constid int, fkeyid int, fkey smallint, rkeyid int, rkey smallint, keyno smallint" },
            new[] { "temp.sys_extended_properties", "tablename sysname, objtype sysname, objname sysname, name sysname, value nvarchar(4000)" },
            new[] { "INFORMATION_SCHEMA.TABLES", "TABLE_CATALOG sysname, TABLE_SCHEMA sysname, TABLE_NAME sysname, TABLE_TYPE varchar(10)" },
            new[] { "INFORMATION_SCHEMA.COLUMNS", "TABLE_CATALOG sysname, TABLE_SCHEMA sysname, TABLE_NAME sysname, COLUMN_NAME sysname, ORDINAL_POSITION int, COLUMN_DEFAULT nvarchar(4000), IS_NULLABLE varchar(3), DATA_TYPE sysname, CHARACTER_MAXIMUM_LENGTH int, NUMERIC_PRECISION tinyint, NUMERIC_SCALE int, COLLATION_NAME sysname" },
            new[] { "INFORMATION_SCHEMA.TABLE_CONSTRAINTS", "CONSTRAINT_CATALOG sysname, CONSTRAINT_SCHEMA sysname, CONSTRAINT_NAME sysname, TABLE_CATALOG sysname, TABLE_SCHEMA sysname, TABLE_NAME sysname, CONSTRAINT_TYPE varchar(11)" },
            new[] { "INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE", "TABLE_CATALOG sysname, TABLE_SCHEMA sysname, TABLE_NAME sysname, COLUMN_NAME sysname, CONSTRAINT_CATALOG sysname, CONSTRAINT_SCHEMA sysname, CONSTRAINT_NAME sysname" },
            new[] { "INFORMATION_SCHEMA.KEY_COLUMN_USAGE", "CONSTRAINT_CATALOG sysname, CONSTRAINT_SCHEMA sysname, CONSTRAINT_NAME sysname, TABLE_CATALOG sysname, TABLE_SCHEMA sysname, TABLE_NAME sysname, COLUMN_NAME sysname, ORDINAL_POSITION int" },
            new[] { "INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS", "CONSTRAINT_CATALOG sysname, CONSTRAINT_SCHEMA sysname, CONSTRAINT_NAME sysname, UNIQUE_CONSTRAINT_CATALOG sysname, UNIQUE_CONSTRAINT_SCHEMA sysname, UNIQUE_CONSTRAINT_NAME sysname, MATCH_OPTION varchar(7), UPDATE_RULE varchar(11), DELETE_RULE varchar(11)" },
            new[] { "INFORMATION_SCHEMA.CHECK_CONSTRAINTS", "CONSTRAINT_CATALOG sysname, CONSTRAINT_SCHEMA sysname, CONSTRAINT_NAME sysname, CHECK_CLAUSE nvarchar(4000)" },
            new[] { "sys.databases", "name sysname, database_id int, compatibility_level tinyint, collation_name sysname, catalog_collation_type int, containment tinyint, state tinyint, recovery_model tinyint" },
            new[] { "sys.tables", "name sysname, object_id int" },
            new[] { "sys.objects", "name sysname, object_id int, type char(2)" },
            new[] { "sys.foreign_key_columns", "constraint_object_id int, constraint_column_id int, parent_object_id int, parent_column_id int, referenced_object_id int, referenced_column_id int" },
            new[] { "sys.types", "name sysname, system_type_id tinyint, user_type_id int" },
            new[] { "sys.dm_os_host_info", "host_platform nvarchar(256)" },
            new[] { "sys.dm_exec_sessions", "session_id smallint, authenticating_database_id int" },
        };

        public readonly List<TTable> Tables = new List<TTable>();
        public readonly List<TConstraint> Indexes = new List<TConstraint>();
        public readonly Dictionary<string, string> Functions = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Procedures = new List<string>();
        readonly Dictionary<string, int> ids = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        readonly string catalog;

        public Catalog(SqliteConnection db, string catalog)
        {
            this.catalog = catalog;
            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = "SELECT type, name, sql FROM main.sqlite_master WHERE sql IS NOT NULL AND name NOT LIKE 'sqlite_%' ORDER BY rowid";
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        string type = r.GetString(0), name = r.GetString(1), sql = r.GetString(2), tsql = TSql.Kept(sql) ?? sql;
                        if (type == "table") Tables.Add(TSql.Table(tsql));
                        else if (type == "index" && TSql.Index(tsql) is TConstraint ix) Indexes.Add(ix);
                        else if (type == "view" && tsql.StartsWith("CREATE FUNCTION", StringComparison.OrdinalIgnoreCase)) Functions[name] = tsql;
                        else if (type == "view" && tsql.StartsWith("CREATE PROC", StringComparison.OrdinalIgnoreCase)) Procedures.Add(name);
                    }
            }
            foreach (TTable t in Tables)
            {
                Id(t.Name);
                foreach (TColumn c in t.Columns.Where(c => c.DefaultName != null)) Id(c.DefaultName);
                foreach (TConstraint k in t.Constraints) Id(k.Name);
            }
            foreach (string f in Functions.Keys.Concat(Procedures)) Id(f);
        }

        int Id(string name)
        {
            if (!ids.TryGetValue(name, out int id)) ids[name] = id = 1000 + ids.Count;
            return id;
        }

        public object ObjectId(string name)
        {
            name = TSql.Unquote(name.Split('.').Last());
            return ids.TryGetValue(name, out int id) ? (object)id : null;
        }

        TTable TableOf(object id) => Tables.FirstOrDefault(t => Equals(ObjectId(t.Name), Convert.ToInt32(id)));

        /// <summary>PK and unique constraints with the indexes: what sysindexes and sp_helpindex list.</summary>
        IEnumerable<TConstraint> IndexesOf(TTable t) =>
            t.Constraints.Where(k => k.Kind == "PK" || k.Kind == "UQ").Concat(Indexes.Where(ix => ix.Table.Equals(t.Name, StringComparison.OrdinalIgnoreCase)));

        int IndId(TTable t, TConstraint ix) => ix.Clustered ? 1 : 2 + IndexesOf(t).Where(k => !k.Clustered).ToList().IndexOf(ix);

        public object ColumnProperty(object id, string column, string property)
        {
            TColumn c = TableOf(id)?.Column(column);
            if (c == null) return null;
            return property.Equals("IsIdentity", StringComparison.OrdinalIgnoreCase) ? (c.Identity ? 1 : 0)
                : property.Equals("AllowsNull", StringComparison.OrdinalIgnoreCase) ? (object)(c.Nullable ? 1 : 0) : null;
        }

        public object IndexProperty(object id, string index, string property)
        {
            TTable t = TableOf(id);
            TConstraint ix = t == null ? null : IndexesOf(t).FirstOrDefault(k => k.Name.Equals(index, StringComparison.OrdinalIgnoreCase));
            if (ix == null) return null;
            switch (property.ToLowerInvariant())
            {
                case "isunique": return ix.Unique ? 1 : 0;
                case "isclustered": return ix.Clustered ? 1 : 0;
                case "ishypothetical": case "isstatistics": return 0;
                default: return null;
            }
        }

        /// <summary>sp_helpindex: index_name, index_description, index_keys.</summary>
        public Result HelpIndex(string table)
        {
            TTable t = Tables.FirstOrDefault(x => x.Name.Equals(TSql.Unquote(table.Split('.').Last()), StringComparison.OrdinalIgnoreCase))
                ?? throw new SqlError(15009, "The object '" + table + "' does not exist in database '" + catalog + "' or is invalid for this operation.");
            var result = new Result { Names = new[] { "index_name", "index_description", "index_keys" }, Rows = new List<object[]>(), Command = 0xC1 };
            result.Types = result.Names.Select(n => SqlType.FromDeclared("nvarchar(4000)")).ToArray();
            foreach (TConstraint ix in IndexesOf(t))
                result.Rows.Add(new object[]
                {
                    ix.Name,
                    (ix.Clustered ? "clustered" : "nonclustered") + (ix.Unique ? ", unique" : "") + (ix.Kind == "PK" ? ", primary key" : ix.Kind == "UQ" ? ", unique key" : "") + " located on PRIMARY",
                    string.Join(", ", ix.Columns.Select((c, i) => c + (ix.Descending[i] ? "(-)" : "")))
                });
            result.Count = result.Rows.Count;
            return result;
        }

        /// <summary>Creates the catalog tables on the connection where missing and fills them from this model.</summary>
        public void Fill(SqliteConnection db, string folder)
        {
            var rows = Rows(folder);
            Run(db, "SAVEPOINT catalog");
            foreach (string[] view in Views)
            {
                Run(db, "CREATE TABLE IF NOT EXISTS " + view[0] + " (" + System.Text.RegularExpressions.Regex.Replace(view[1], @"(sysname|char\(\d+\)|nvarchar\(\d+\))", "$1 COLLATE NOCASE") + ")");
                Run(db, "DELETE FROM " + view[0]);
                int n = view[1].Split(',').Length;
                using (var cmd = db.CreateCommand())
                {
                    cmd.CommandText = "INSERT INTO " + view[0] + " VALUES (" + string.Join(",", Enumerable.Range(0, n).Select(i => "?")) + ")";
                    var ps = Enumerable.Range(0, n).Select(i => { var p = new SqliteParameter(); cmd.Parameters.Add(p); return p; }).ToArray();
                    foreach (object[] row in rows[view[0]])
                    {
                        for (int i = 0; i < n; i++) ps[i].Value = row[i] ?? DBNull.Value;
                        cmd.ExecuteNonQuery();
                    }
                }
            }
            Run(db, "RELEASE catalog");
        }

        static void Run(SqliteConnection db, string sql)
        {
            using (var cmd = db.CreateCommand()) { cmd.CommandText = sql; cmd.ExecuteNonQuery(); }
        }

        Dictionary<string, List<object[]>> Rows(string folder)
        {
            var rows = Views.ToDictionary(v => v[0], v => new List<object[]>());
            void Add(string view, params object[] values) => rows[view].Add(values);
            const string dbo = "dbo";
            foreach (var type in Types) Add("temp.systypes", type.Key, type.Value[0]);
            foreach (var type in Types) Add("sys.types", type.Key, type.Value[0], type.Value[0]);
            Add("sys.dm_os_host_info", "Windows");
            Add("sys.dm_exec_sessions", SqlServer.Functions.Server["@@SPID"], 1); // logins are the server's (master's), not a contained database's
            string[] files = Directory.GetFiles(folder, "*.sqlite").Select(Path.GetFileNameWithoutExtension).OrderBy(f => f).ToArray();
            for (int i = 0; i < files.Length; i++) Add("sys.databases", files[i], i + 1, 150, "SQL_Latin1_General_CP1_CI_AS", 0, 0, 0, 3); // online, simple recovery
            foreach (var f in Functions) { Add("temp.sysobjects", f.Key, Id(f.Key), "FN", "FN", 0, 1); Add("sys.objects", f.Key, Id(f.Key), "FN"); }
            foreach (string p in Procedures) { Add("temp.sysobjects", p, Id(p), "P", "P", 0, 1); Add("sys.objects", p, Id(p), "P"); }
            foreach (TTable t in Tables)
            {
                int tid = Id(t.Name);
                Add("temp.sysobjects", t.Name, tid, "U", "U", 0, 1);
                Add("sys.tables", t.Name, tid);
                Add("sys.objects", t.Name, tid, "U");
                Add("INFORMATION_SCHEMA.TABLES", catalog, dbo, t.Name, "BASE TABLE");
                for (int i = 0; i < t.Columns.Count; i++)
                {
                    TColumn c = t.Columns[i];
                    int[] info = Types.TryGetValue(c.Type, out int[] known) ? known : new[] { 0, 0, 0, 0 };
                    bool chars = info[1] <= 2 && info[2] == 0 && c.Type != "bit";
                    int length = c.Length == -1 ? -1 : chars ? Math.Max(c.Length, 1) * info[1] : c.Precision > 0 ? (c.Precision < 10 ? 5 : c.Precision < 20 ? 9 : c.Precision < 29 ? 13 : 17) : info[1];
                    int precision = c.Precision > 0 ? c.Precision : chars ? (c.Length == -1 ? -1 : Math.Max(c.Length, 1)) : info[2];
                    int scale = c.Precision > 0 ? c.Scale : info[3];
                    string collation = c.Collation ?? (chars && c.Type.Contains("char") ? "SQL_Latin1_General_CP1_CI_AS" : null);
                    int did = c.DefaultName != null ? Id(c.DefaultName) : 0;
                    Add("temp.syscolumns", tid, i + 1, c.Name, info[0], length, precision, scale, c.Nullable ? 1 : 0, did, 0, collation);
                    Add("INFORMATION_SCHEMA.COLUMNS", catalog, dbo, t.Name, c.Name, i + 1, c.Default, c.Nullable ? "YES" : "NO", c.Type,
                        chars ? (object)(c.Length == -1 ? -1 : Math.Max(c.Length, 1)) : null, chars ? null : (object)precision, chars ? null : (object)scale, collation);
                    foreach (var property in c.Properties) Add("temp.sys_extended_properties", t.Name, "COLUMN", c.Name, property.Key, property.Value);
                    if (c.Default == null) continue;
                    if (c.DefaultName == null) continue;
                    Add("temp.sysobjects", c.DefaultName, did, "D", "D", tid, 1);
                    Add("temp.syscomments", did, 0, c.Default);
                    Add("temp.sysconstraints", did, tid, i + 1);
                }
                foreach (TConstraint k in t.Constraints)
                {
                    int kid = Id(k.Name);
                    string kind = k.Kind == "PK" ? "PRIMARY KEY" : k.Kind == "UQ" ? "UNIQUE" : k.Kind == "F" ? "FOREIGN KEY" : "CHECK";
                    Add("temp.sysobjects", k.Name, kid, k.Kind, k.Kind, tid, 1);
                    Add("sys.objects", k.Name, kid, k.Kind);
                    Add("temp.sysconstraints", kid, tid, k.Columns.Count == 1 && k.Kind != "PK" ? t.Columns.FindIndex(c => c.Name.Equals(k.Columns[0], StringComparison.OrdinalIgnoreCase)) + 1 : 0);
                    Add("INFORMATION_SCHEMA.TABLE_CONSTRAINTS", catalog, dbo, k.Name, catalog, dbo, t.Name, kind);
                    for (int i = 0; i < k.Columns.Count; i++)
                    {
                        Add("INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE", catalog, dbo, t.Name, k.Columns[i], catalog, dbo, k.Name);
                        Add("INFORMATION_SCHEMA.KEY_COLUMN_USAGE", catalog, dbo, k.Name, catalog, dbo, t.Name, k.Columns[i], i + 1);
                    }
                    if (k.Kind == "C") Add("INFORMATION_SCHEMA.CHECK_CONSTRAINTS", catalog, dbo, k.Name, k.Check);
                    if (k.Kind != "F") continue;
                    TTable target = Tables.FirstOrDefault(x => x.Name.Equals(k.RefTable, StringComparison.OrdinalIgnoreCase));
                    List<string> refColumns = k.RefColumns.Count > 0 ? k.RefColumns : target?.Constraints.FirstOrDefault(x => x.Kind == "PK")?.Columns ?? new List<string>();
                    TConstraint key = target?.Constraints.FirstOrDefault(x => (x.Kind == "PK" || x.Kind == "UQ") && x.Columns.SequenceEqual(refColumns, StringComparer.OrdinalIgnoreCase));
                    Add("INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS", catalog, dbo, k.Name, catalog, dbo, key?.Name, "SIMPLE", k.OnUpdate, k.OnDelete);
                    for (int i = 0; i < k.Columns.Count && target != null && i < refColumns.Count; i++)
                    {
                        int fkey = t.Columns.FindIndex(c => c.Name.Equals(k.Columns[i], StringComparison.OrdinalIgnoreCase)) + 1;
                        int rkey = target.Columns.FindIndex(c => c.Name.Equals(refColumns[i], StringComparison.OrdinalIgnoreCase)) + 1;
                        Add("temp.sysforeignkeys", kid, tid, fkey, Id(target.Name), rkey, i + 1);
                        Add("sys.foreign_key_columns", kid, i + 1, tid, fkey, Id(target.Name), rkey);
                    }
                }
                foreach (TConstraint ix in IndexesOf(t))
                {
                    int indid = IndId(t, ix);
                    Add("temp.sysindexes", tid, indid, ix.Name, ix.FillFactor);
                    for (int i = 0; i < ix.Columns.Count; i++)
                        Add("temp.sysindexkeys", tid, indid, t.Columns.FindIndex(c => c.Name.Equals(ix.Columns[i], StringComparison.OrdinalIgnoreCase)) + 1, i + 1);
                }
            }
            return rows;
        }
    }
}

namespace SqlServer
{
    /// <summary>SQL Server's catalog functions, and the project's own scalar functions (shipped as
    /// .sql files), which SQLite cannot run from their T-SQL and which exist once CREATE FUNCTION ran.</summary>
    static class Functions
    {
        static Engine Engine => Engine.Current;

        static object UserFunction(string name, Func<object> body) =>
            Engine.UserFunctions.Contains(name) ? body() : throw new InvalidOperationException("no such function: " + name);

        [SqliteFunction(Name = "OBJECT_ID", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class Object_Id : SqliteFunction
        {
            public override object Invoke(object[] args) => args[0] is string name ? Engine.Catalog.ObjectId(name) : null;
        }

        [SqliteFunction(Name = "COLUMNPROPERTY", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class ColumnProperty : SqliteFunction
        {
            public override object Invoke(object[] args) => args[0] is DBNull ? null : Engine.Catalog.ColumnProperty(args[0], (string)args[1], (string)args[2]);
        }

        [SqliteFunction(Name = "INDEXPROPERTY", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class IndexProperty : SqliteFunction
        {
            public override object Invoke(object[] args) => args[0] is DBNull ? null : Engine.Catalog.IndexProperty(args[0], (string)args[1], (string)args[2]);
        }

        [SqliteFunction(Name = "DB_NAME", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class Db_Name : SqliteFunction
        {
            public override object Invoke(object[] args) => Engine.Database;
        }

        [SqliteFunction(Name = "DB_ID", Arguments = -1, FuncType = FunctionType.Scalar)]
        sealed class Db_Id : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                using (var cmd = Engine.Connection.CreateCommand())
                {
                    cmd.CommandText = "SELECT database_id FROM sys.databases WHERE name = ? COLLATE NOCASE";
                    cmd.Parameters.Add(new SqliteParameter { Value = args.Length > 0 ? args[0] : Engine.Database });
                    return cmd.ExecuteScalar();
                }
            }
        }

        [SqliteFunction(Name = "SERVERPROPERTY", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class ServerProperty : SqliteFunction
        {
            public override object Invoke(object[] args) => Server.TryGetValue(Convert.ToString(args[0]), out object value) ? value : null;
        }

        /// <summary>SERVERPROPERTY's answers and the @@ variables (as '@@NAME'): a SQL Server 2019 Developer Edition.</summary>
        internal static readonly Dictionary<string, object> Server = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
        {
            ["ProductVersion"] = "15.0.2000.5", ["ServerName"] = Environment.MachineName, ["Edition"] = "Developer Edition (64-bit)", ["EngineEdition"] = 3, ["Collation"] = "SQL_Latin1_General_CP1_CI_AS",
            ["@@MICROSOFTVERSION"] = 15 << 24 | 2000, ["@@SPID"] = 51, ["@@VERSION"] = "Microsoft SQL Server 2019 - 15.0.2000.5 (SQL Server stand-in on SQLite)",
        };

        /// <summary>CONNECTIONPROPERTY('net_transport'): the stand-in is reached over TCP only.</summary>
        [SqliteFunction(Name = "CONNECTIONPROPERTY", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class ConnectionProperty : SqliteFunction
        {
            public override object Invoke(object[] args) => "net_transport".Equals(args[0] as string, StringComparison.OrdinalIgnoreCase) ? "TCP" : null;
        }

        /// <summary>DATABASEPROPERTYEX(database, 'Collation'): the collation every catalog has.</summary>
        [SqliteFunction(Name = "DATABASEPROPERTYEX", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DatabasePropertyEx : SqliteFunction
        {
            public override object Invoke(object[] args) => "Collation".Equals(args[1] as string, StringComparison.OrdinalIgnoreCase) ? "SQL_Latin1_General_CP1_CI_AS" : null;
        }

        /// <summary>PARSENAME(name, part): part 1 is the last dot-separated piece, 4 the first of four.</summary>
        [SqliteFunction(Name = "PARSENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class ParseName : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                string[] parts = Convert.ToString(args[0]).Split('.');
                int part = Convert.ToInt32(args[1]);
                return parts.Length > 4 || part < 1 || part > parts.Length ? null : parts[parts.Length - part];
            }
        }

        /// <summary>dbo.EmptyGuid(): the all-zero uniqueidentifier.</summary>
        [SqliteFunction(Name = "EmptyGuid", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class EmptyGuid : SqliteFunction
        {
            public override object Invoke(object[] args) => UserFunction("EmptyGuid", () => Guid.Empty.ToString().ToUpperInvariant());
        }

        /// <summary>dbo.CombGuid(@Guid): the first 10 bytes of the id, then the low 2 bytes of the day
        /// number and the 4 bytes of the time of GETDATE() as a datetime (both big-endian).</summary>
        [SqliteFunction(Name = "CombGuid", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class CombGuid : SqliteFunction
        {
            public override object Invoke(object[] args) => UserFunction("CombGuid", () =>
            {
                byte[] bytes = Guid.Parse(Convert.ToString(args[0])).ToByteArray();
                DateTime now = DateTime.Now;
                int days = (now.Date - new DateTime(1900, 1, 1)).Days;
                uint ticks = (uint)(now.TimeOfDay.Ticks * 300 / TimeSpan.TicksPerSecond);
                byte[] tail = { (byte)(days >> 8), (byte)days, (byte)(ticks >> 24), (byte)(ticks >> 16), (byte)(ticks >> 8), (byte)ticks };
                Array.Copy(tail, 0, bytes, 10, 6);
                return new Guid(bytes).ToString().ToUpperInvariant();
            });
        }

        /// <summary>dbo.GetConfigInt(@GroupId, @ConfigName, @ConfigKey, @Default): the group's Config value as a whole number, else the default.</summary>
        [SqliteFunction(Name = "GetConfigInt", Arguments = 4, FuncType = FunctionType.Scalar)]
        sealed class GetConfigInt : SqliteFunction
        {
            public override object Invoke(object[] args) => UserFunction("GetConfigInt", () =>
            {
                using (var cmd = Engine.Connection.CreateCommand())
                {
                    cmd.CommandText = "SELECT CAST(ConfigValue AS INTEGER) FROM Config WHERE GroupId = ? AND ConfigName = ? AND ConfigKey = ? LIMIT 1";
                    for (int i = 0; i < 3; i++) cmd.Parameters.Add(new SqliteParameter { Value = args[i] });
                    object value = cmd.ExecuteScalar();
                    return value == null || value is DBNull ? args[3] : value;
                }
            });
        }
    }
}
