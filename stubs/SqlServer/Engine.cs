// Stands in for SQL Server: hands each statement to SQLite (Mono.Data.Sqlite), one database file
// per catalog, with the few rewrites of T-SQL that the project's own SQL needs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>A SQL Server error: sent to the client as an ERROR token, raised there as SqlException.</summary>
    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>The outcome of one statement: a result set, a row count, or a change of catalog.</summary>
    sealed class Result
    {
        public string[] Names;
        public SqlType[] Types;
        public List<object[]> Rows;
        public long Count = -1;
        public int Command;
        public string Database;
    }

    /// <summary>One session's SQLite connection to its current catalog.</summary>
    sealed class Engine : IDisposable
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
        const RegexOptions I = RegexOptions.IgnoreCase;
        readonly string folder;
        SqliteConnection db;

        static Engine()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(GetUtcDate));
            SqliteFunction.RegisterFunction(typeof(NewId));
            SqliteFunction.RegisterFunction(typeof(DateDiff));
            SqliteFunction.RegisterFunction(typeof(DateName));
            foreach (Type function in typeof(Functions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic)) SqliteFunction.RegisterFunction(function);
        }

        [ThreadStatic] internal static Engine Current;
        internal readonly HashSet<string> UserFunctions = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        Catalog catalog;
        long catalogVersion = -1;
        internal SqliteConnection Connection => db;

        public Engine(string folder) { this.folder = folder; }

        public string Database { get; private set; }

        /// <summary>The file of a catalog; names match without regard to case, as in SQL Server.</summary>
        string FileOf(string catalog) =>
            Directory.GetFiles(folder, "*.sqlite").FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), catalog, StringComparison.OrdinalIgnoreCase))
            ?? Path.Combine(folder, catalog + ".sqlite");

        bool Exists(string catalog) => File.Exists(FileOf(catalog));

        public void Use(string catalog)
        {
            // A missing master is created as an empty file on first use; in SQL Server master
            // always exists and holds the server's system objects.
            if (!Exists(catalog))
            {
                if (!catalog.Equals("master", StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(911, "Database '" + catalog + "' does not exist. Make sure that the name is entered correctly.");
                Create("master");
            }
            db?.Dispose();
            db = new SqliteConnection("Data Source=" + FileOf(catalog) + ";Version=3;Default Timeout=30;Journal Mode=WAL");
            db.Open();
            Database = Path.GetFileNameWithoutExtension(FileOf(catalog));
            Run("PRAGMA foreign_keys=ON; ATTACH ':memory:' AS INFORMATION_SCHEMA; ATTACH ':memory:' AS sys");
            catalog = null;
            catalogVersion = -1;
            UserFunctions.Clear();
            foreach (object[] row in Query("SELECT name, sql FROM sqlite_master WHERE type = 'view'").Rows)
                if ((TSql.Kept((string)row[1]) ?? "").StartsWith("CREATE FUNCTION", StringComparison.OrdinalIgnoreCase)) UserFunctions.Add((string)row[0]);
        }

        Result Query(string sql) => Statement(sql, new Dictionary<string, object>());

        /// <summary>The catalog, read again whenever the schema (or, for sys.databases, the folder) may have changed.</summary>
        Catalog CurrentCatalog(bool refill)
        {
            long version = Convert.ToInt64(Query("PRAGMA main.schema_version").Rows[0][0]);
            if (catalog != null && version == catalogVersion && !refill) return catalog;
            catalog = new Catalog(db, Database);
            catalog.Fill(db, folder);
            catalogVersion = version;
            return catalog;
        }

        internal Catalog Catalog => CurrentCatalog(false);

        void Create(string catalog)
        {
            using (var c = new SqliteConnection("Data Source=" + Path.Combine(folder, catalog + ".sqlite") + ";Version=3;Journal Mode=WAL"))
            {
                c.Open();
                using (var cmd = c.CreateCommand()) { cmd.CommandText = "PRAGMA user_version=1"; cmd.ExecuteNonQuery(); }
            }
        }

        public void Begin() => Run("BEGIN");
        public void Commit() => Run("COMMIT");
        public void Rollback()
        {
            Run("ROLLBACK");
            catalogVersion = -2;
        }

        /// <summary>Runs SQLite statements as they are.</summary>
        void Run(string sql)
        {
            foreach (string statement in Split(sql)) Statement(statement, new Dictionary<string, object>(), true);
        }

        public void Dispose() => db?.Dispose();

        /// <summary>Runs each statement of a batch in turn, adding its result; stops at the first error.</summary>
        public void Execute(string batch, Dictionary<string, object> parameters, List<Result> results)
        {
            Current = this;
            var values = new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase);
            bool condition = false;
            var list = Split(batch).SelectMany(Statements).ToList();
            for (int k = 0; k < list.Count; k++)
            try
            {
                // IF condition, ELSE: the next statement or BEGIN ... END block runs or is passed over.
                string statement = list[k], bare = Regex.Replace(statement, @"--[^\n]*", "").Trim();
                Match iff = Regex.Match(bare, @"^IF\s+(.+)$", I | RegexOptions.Singleline), exists = Regex.Match(bare, @"^IF\s+(NOT\s+)?EXISTS\s*(?=\()", I);
                if (exists.Success && bare.Substring(exists.Length + Balanced(bare, exists.Length).Length).Trim().Length > 0) iff = Match.Empty; // IF [NOT] EXISTS (query) statement: Statement runs it
                if (iff.Success) condition = Convert.ToInt64(Statement("SELECT CASE WHEN " + iff.Groups[1].Value + " THEN 1 ELSE 0 END", values).Rows[0][0]) == 1;
                if (iff.Success && !condition || bare.Equals("ELSE", StringComparison.OrdinalIgnoreCase) && condition)
                    for (int depth = 0; k + 1 < list.Count && (depth += Regex.IsMatch(list[++k], @"^BEGIN\b", I) ? 1 : Regex.IsMatch(list[k], @"^END\b", I) ? -1 : 0) > 0;) { }
                if (iff.Success || Regex.IsMatch(bare, "^(ELSE|BEGIN|END)$", I)) continue;
                // Of the SET statements, only variable assignment is matched here; the options
                // matched next, such as SET NOCOUNT ON, are accepted and ignored, so row counts
                // are still reported, where SQL Server stops sending them.
                Match m = Regex.Match(statement, @"^(?:DECLARE\s+(?<v>@\w+)\s+[\w\(\), ]+?(?:\s*=\s*(?<e>.+))?|SET\s+(?<v>@\w+)\s*=\s*(?<e>.+))$", I | RegexOptions.Singleline);
                if (m.Success)
                {
                    // T-SQL variables: kept for the rest of the batch and passed on as parameters.
                    values[m.Groups["v"].Value] = m.Groups["e"].Success ? Statement("SELECT " + m.Groups["e"].Value, values).Rows[0][0] : null;
                    results.Add(new Result());
                }
                else if (Regex.IsMatch(statement, @"^SET\s+(NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER|ARITHABORT|CONCAT_NULL_YIELDS_NULL)\s+(ON|OFF)$", I)) results.Add(new Result());
                else results.Add(Statement(statement, values));
            }
            catch (SqliteException e) { throw Error(e); }
        }

        /// <summary>T-SQL statements that follow each other without semicolons: a new one starts at
        /// DECLARE, SET (outside UPDATE), INSERT, UPDATE, DELETE, SELECT (outside INSERT and UNION), IF, ELSE (outside CASE)
        /// or EXEC (outside INSERT) at the top level.</summary>
        static IEnumerable<string> Statements(string text)
        {
            if (Regex.IsMatch(text, @"^(CREATE\s+(UNIQUE\s+)?((NON)?CLUSTERED\s+)?INDEX|EXEC)\b", I))
            {
                // Index and extended property scripts: one statement a line.
                foreach (string line in Regex.Split(text, @"\r?\n\s*(?=(?:CREATE|EXEC)\b)", I)) yield return line.Trim();
                yield break;
            }
            if (!Regex.IsMatch(text, @"^(DECLARE|SET|INSERT|UPDATE|DELETE|SELECT|IF|BEGIN|END)\b(?!\s+TRAN)", I)) { yield return text; yield break; }
            int depth = 0, start = 0, cases = 0;
            string first = null;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'' || c == '[' || c == '"') { int end = text.IndexOf(c == '[' ? ']' : c, i + 1); i = end < 0 ? text.Length : end; continue; }
                if (c == '-' && i + 1 < text.Length && text[i + 1] == '-') { i = text.IndexOf('\n', i) < 0 ? text.Length : text.IndexOf('\n', i); continue; }
                if (c == '(') depth++;
                if (c == ')') depth--;
                if (depth != 0 || !char.IsLetter(c) || (i > 0 && (char.IsLetterOrDigit(text[i - 1]) || text[i - 1] == '_' || text[i - 1] == '@' || text[i - 1] == '.'))) continue;
                Match word = Regex.Match(text.Substring(i), @"^(DECLARE|SET|INSERT|UPDATE|DELETE|SELECT|IF|ELSE|EXEC|CASE|BEGIN|END)\b(?!\s+TRAN)", I);
                if (!word.Success) continue;
                string keyword = word.Value.ToUpperInvariant();
                if (keyword == "CASE" || keyword == "END" && cases > 0) { cases += keyword == "CASE" ? 1 : -1; continue; }
                if (keyword == "ELSE" && cases > 0) continue;
                if (first == null) { first = keyword; continue; }
                bool split = keyword == "SET" ? first != "UPDATE"
                    : keyword == "SELECT" ? first != "INSERT" && !Regex.IsMatch(text.Substring(0, i), @"\b(UNION|ALL|EXCEPT|INTERSECT)\s*$", I)
                    : keyword != "DELETE" && keyword != "EXEC" || first != "INSERT";
                if (!split) continue;
                yield return text.Substring(start, i - start).Trim();
                start = i;
                first = keyword;
            }
            if (text.Substring(start).Trim().Length > 0) yield return text.Substring(start).Trim();
        }

        /// <summary>The text from an opening parenthesis to its match.</summary>
        static string Balanced(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '\'') { i = s.IndexOf('\'', i + 1); if (i < 0) break; continue; }
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return s.Substring(open, i - open + 1);
            }
            return s.Substring(open);
        }

        Result Statement(string sql, Dictionary<string, object> parameters)
        {
            Match m;
            if ((m = Regex.Match(sql, @"^USE\s+\[?([^\]\s;]+)\]?$", I)).Success)
            {
                Use(m.Groups[1].Value);
                return new Result { Database = Database };
            }
            if ((m = Regex.Match(sql, @"^CREATE\s+DATABASE\s+\[?([^\]\s;]+)\]?", I)).Success)
            {
                if (Exists(m.Groups[1].Value))
                    throw new SqlError(1801, "Database '" + m.Groups[1].Value + "' already exists. Choose a different database name.");
                Create(m.Groups[1].Value);
                return new Result();
            }
            if ((m = Regex.Match(sql, @"^DROP\s+DATABASE\s+\[?([^\]\s;]+)\]?$", I)).Success)
            {
                string file = FileOf(m.Groups[1].Value);
                if (!File.Exists(file)) throw new SqlError(3701, "Cannot drop the database '" + m.Groups[1].Value + "', because it does not exist or you do not have permission.");
                if (m.Groups[1].Value.Equals(Database, StringComparison.OrdinalIgnoreCase))
                    throw new SqlError(3702, "Cannot drop database \"" + Database + "\" because it is currently in use.");
                foreach (string suffix in new[] { "", "-wal", "-shm" }) File.Delete(file + suffix);
                return new Result();
            }
            if ((m = Regex.Match(sql, @"^BACKUP\s+DATABASE\s+\[?([^\]\s;]+)\]?\s+TO\s+DISK\s*=\s*(?:N?'((?:[^']|'')*)'|(@\w+))", I)).Success)
            {
                // The backup is a copy of the catalog's file, at the path as SQL Server reads it (backslashes too).
                string path = m.Groups[2].Success ? m.Groups[2].Value.Replace("''", "'") : Convert.ToString(parameters[m.Groups[3].Value]);
                string file = Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
                if (!Exists(m.Groups[1].Value)) throw new SqlError(911, "Database '" + m.Groups[1].Value + "' does not exist. Make sure that the name is entered correctly.");
                if (!Directory.Exists(Path.GetDirectoryName(file))) throw new SqlError(3201, "Cannot open backup device '" + file + "'. Operating system error 3(The system cannot find the path specified.).");
                // An existing file is replaced by a single copy, and trailing WITH options are not
                // read; SQL Server by default appends a new backup set to an existing file unless
                // WITH INIT or FORMAT is given.
                File.Delete(file);
                using (var source = new SqliteConnection("Data Source=" + FileOf(m.Groups[1].Value) + ";Version=3;Journal Mode=WAL"))
                using (var copy = source.CreateCommand())
                {
                    source.Open();
                    copy.CommandText = "VACUUM INTO ?";
                    copy.Parameters.Add(new SqliteParameter { Value = file });
                    copy.ExecuteNonQuery();
                }
                return new Result();
            }
            if ((m = Regex.Match(sql, @"^(BACKUP|RESTORE|ALTER\s+DATABASE)\b", I)).Success)
                throw new SqlError(50000, "The SQL Server stand-in cannot run " + m.Groups[1].Value.ToUpperInvariant() + ": SQLite has no such statement.");
            if ((m = Regex.Match(sql, @"^EXEC(?:UTE)?\s*\(\s*N?'((?:[^']|'')*)'\s*\)$", I | RegexOptions.Singleline)).Success)
                return Statement(m.Groups[1].Value.Replace("''", "'"), new Dictionary<string, object>()); // EXEC ('statement')
            if ((m = Regex.Match(sql, @"^EXEC(?:UTE)?\s+(?:@\w+\s*=\s*)?([\w\.\[\]]+)\s*(.*)$", I | RegexOptions.Singleline)).Success)
            {
                string argument = m.Groups[2].Value.Trim();
                object value = argument.StartsWith("@") && parameters.TryGetValue(argument, out object v) ? v : argument.Trim('\'', 'N');
                if (TSql.Unquote(m.Groups[1].Value).Equals("sp_helpindex", StringComparison.OrdinalIgnoreCase)) return Catalog.HelpIndex(Convert.ToString(value));
                if (TSql.Property(sql) is string[] property) return AlterTable(property[3], sql);
                if (Procedure(TSql.Unquote(m.Groups[1].Value)) is string procedure) return Call(procedure, TSql.Items(argument), parameters);
                throw new SqlError(2812, "Could not find stored procedure '" + m.Groups[1].Value + "'.");
            }
            if ((m = Regex.Match(sql, @"^IF\s+(NOT\s+)?EXISTS\s*(?=\()", I)).Success)
            {
                // IF [NOT] EXISTS (query) statement: the statement runs as the query's rows say.
                string query = Balanced(sql, m.Length);
                bool found = Statement(query.Substring(1, query.Length - 2), parameters).Rows.Count > 0;
                return found != m.Groups[1].Success ? Statement(sql.Substring(m.Length + query.Length).Trim(), parameters) : new Result();
            }
            if (Regex.IsMatch(sql, @"^CREATE\s+TABLE\s+[^#]", I))
            {
                TTable table = TSql.Table(sql);
                return Statement(TSql.SqliteTable(table, table.Name), parameters, true);
            }
            if (Regex.IsMatch(sql, @"^CREATE\s+(UNIQUE\s+)?((NON)?CLUSTERED\s+)?INDEX\b", I) && TSql.Index(sql) is TConstraint index)
                return Statement(TSql.SqliteIndex(index, sql), parameters, true);
            if ((m = Regex.Match(sql, @"^DROP\s+INDEX\s+(?:[\w\[\]]+\s*\.\s*)*([\w\[\]]+)(\s+ON\s+.*)?$", I)).Success)
                return Statement("DROP INDEX [" + TSql.Unquote(m.Groups[1].Value) + "]", parameters, true);
            if ((m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(?:[\w\[\]]+\s*\.\s*)*([\w\[\]]+)\s+(ENABLE|DISABLE)\s+TRIGGER\s+ALL$", I)).Success)
                return new Result(); // the stand-in's tables hold no T-SQL triggers
            if ((m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(?:[\w\[\]]+\s*\.\s*)*([\w\[\]]+)\s", I)).Success)
                return AlterTable(TSql.Unquote(m.Groups[1].Value), sql);
            if ((m = Regex.Match(sql, @"^CREATE\s+FUNCTION\s+(?:[\w\[\]]+\s*\.\s*)?([\w\[\]]+)", I)).Success)
            {
                string name = TSql.Unquote(m.Groups[1].Value);
                if (!typeof(Functions).GetNestedTypes(System.Reflection.BindingFlags.NonPublic).Any(t => t.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) && Inline(sql) == null)
                    throw new SqlError(50000, "The SQL Server stand-in cannot run the body of function '" + name + "': SQLite has no T-SQL functions, and the stand-in implements only the project's shipped ones.");
                Statement("CREATE VIEW [" + name + "] AS SELECT /*T-SQL\n" + sql.Replace("*/", "*\\/") + "*/ NULL AS [function]", parameters, true);
                UserFunctions.Add(name);
                return new Result();
            }
            if ((m = Regex.Match(sql, @"^CREATE\s+PROC(?:EDURE)?\s+(?:[\w\[\]]+\s*\.\s*)?([\w\[\]]+)", I)).Success)
                return Statement("CREATE VIEW [" + TSql.Unquote(m.Groups[1].Value) + "] AS SELECT /*T-SQL\n" + sql.Replace("*/", "*\\/") + "*/ NULL AS [procedure]", parameters, true);
            if ((m = Regex.Match(sql, @"^DROP\s+PROC(?:EDURE)?\s+(?:[\w\[\]]+\s*\.\s*)?([\w\[\]]+)$", I)).Success && Procedure(TSql.Unquote(m.Groups[1].Value)) != null)
                return Statement("DROP VIEW [" + TSql.Unquote(m.Groups[1].Value) + "]", parameters, true);
            if ((m = Regex.Match(sql, @"^DROP\s+FUNCTION\s+(?:[\w\[\]]+\s*\.\s*)?([\w\[\]]+)$", I)).Success && UserFunctions.Remove(TSql.Unquote(m.Groups[1].Value)))
                return Statement("DROP VIEW [" + TSql.Unquote(m.Groups[1].Value) + "]", parameters, true);
            foreach (string name in UserFunctions.Where(f => sql.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0).ToList())
                for (Match call; Inline(Catalog.Functions[name]) is Match f && (call = Regex.Match(sql, @"(\[?dbo\]?\s*\.\s*)?\[?\b" + name + @"\]?\s*\(", I)).Success;)
                {
                    // An inline table function: its SELECT, with the call's arguments in place of its parameters.
                    string arguments = Balanced(sql, call.Index + call.Length - 1);
                    List<string> values = TSql.Items(arguments.Substring(1, arguments.Length - 2));
                    List<string> names = Regex.Matches(f.Groups["parameters"].Value, @"@\w+").Cast<Match>().Select(p => p.Value.ToLowerInvariant()).ToList();
                    string body = Regex.Replace(f.Groups["body"].Value, @"'(?:[^']|'')*'|@\w+", p => names.Contains(p.Value.ToLowerInvariant()) ? "(" + values[names.IndexOf(p.Value.ToLowerInvariant())] + ")" : p.Value);
                    sql = sql.Substring(0, call.Index) + "(" + body + ")" + sql.Substring(call.Index + call.Length - 1 + arguments.Length);
                }
            if (Regex.IsMatch(sql, @"\b(sys\w*|information_schema|object_id|columnproperty|indexproperty|db_id|db_name|fn_listextendedproperty)\b", I))
            {
                CurrentCatalog(Regex.IsMatch(sql, @"\bsys\s*\.\s*databases\b", I));
                // OBJECT_ID of a literal name is worked out once, not for every row it is compared with.
                sql = Regex.Replace(sql, @"\bOBJECT_ID\s*\(\s*N?'((?:[^']|'')*)'\s*\)", o => Convert.ToString(Catalog.ObjectId(o.Groups[1].Value.Replace("''", "'")) ?? "NULL"), I);
            }
            return Statement(sql, parameters, false);
        }

        /// <summary>An inline table function's parameters and SELECT (RETURNS TABLE AS RETURN (SELECT ...)), or null.</summary>
        static Match Inline(string function)
        {
            Match m = Regex.Match(function, @"^CREATE\s+FUNCTION\s+[^(]+\((?<parameters>[^)]*)\)\s*RETURNS\s+TABLE\s+AS\s+(--[^\n]*\n\s*)*RETURN\s*\(\s*(?<body>SELECT\b.*)\)\s*$", I | RegexOptions.Singleline);
            return m.Success ? m : null;
        }

        /// <summary>The T-SQL of a stored procedure that CREATE PROCEDURE kept (in a view's comment), or null.</summary>
        string Procedure(string name)
        {
            var found = Query("SELECT sql FROM sqlite_master WHERE type = 'view' AND name = '" + name.Replace("'", "''") + "' COLLATE NOCASE").Rows;
            string tsql = found.Count == 0 ? null : TSql.Kept((string)found[0][0]);
            return tsql != null && Regex.IsMatch(tsql, @"^CREATE\s+PROC", I) ? tsql : null;
        }

        /// <summary>Runs a procedure whose body is one statement: the arguments (the caller's @variables, NULL,
        /// quoted strings or numbers) are bound by position to its parameters; missing ones are NULL.</summary>
        Result Call(string procedure, List<string> arguments, Dictionary<string, object> values)
        {
            Match m = Regex.Match(procedure, @"^CREATE\s+PROC(?:EDURE)?\s+\S+\s*\(?(?<parameters>.*?)\)?\s+AS\s+(?<body>.*)$", I | RegexOptions.Singleline);
            var bound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var declared = Regex.Matches(m.Groups["parameters"].Value, @"(@\w+)\s+(\w+)").Cast<Match>().ToList();
            for (int i = 0; i < declared.Count; i++)
            {
                // Missing arguments become NULL and declared defaults are never read; SQL Server
                // fills a missing argument from the parameter's default or raises error 201 when
                // there is none. Named arguments (@p = value) and OUTPUT parameters are not
                // handled here.
                string a = i < arguments.Count ? arguments[i] : "NULL", type = declared[i].Groups[2].Value.ToLowerInvariant();
                object value = a.StartsWith("@") ? values[a]
                    : a.Equals("NULL", StringComparison.OrdinalIgnoreCase) ? null
                    : Regex.IsMatch(a, "^N?'") ? a.Substring(a.IndexOf('\'') + 1, a.Length - a.IndexOf('\'') - 2).Replace("''", "'")
                    : (object)decimal.Parse(a, CultureInfo.InvariantCulture);
                // A string literal takes the parameter's declared type, as SQL Server converts it.
                bound[declared[i].Groups[1].Value] = !(value is string text) ? value
                    : type.Contains("date") ? DateTime.Parse(text, CultureInfo.InvariantCulture)
                    : type == "uniqueidentifier" ? Guid.Parse(text) : value;
            }
            // Whole-line comments go first: a quote in one would open a string for the rewriting.
            return Statement(Regex.Replace(m.Groups["body"].Value, @"^\s*--.*$", "", RegexOptions.Multiline).Trim(), bound);
        }

        /// <summary>ALTER TABLE: the table's kept T-SQL gets the statement, and the SQLite table is built again from it.</summary>
        Result AlterTable(string name, string sql)
        {
            var found = Query("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = '" + name.Replace("'", "''") + "'").Rows;
            if (found.Count == 0) throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            string tsql = TSql.Kept((string)found[0][0]) ?? (string)found[0][0];
            TTable table = TSql.Table(tsql);
            if (!TSql.Alter(table, sql)) throw new SqlError(50000, "The SQL Server stand-in cannot run this ALTER TABLE statement.");
            table = TSql.Table(tsql + "\n;\n" + sql);
            var old = Query("PRAGMA table_info([" + name + "])").Rows.Select(r => (string)r[1]).ToList();
            string columns = string.Join(", ", table.Columns.Where(c => old.Contains(c.Name, StringComparer.OrdinalIgnoreCase)).Select(c => "[" + c.Name + "]"));
            var indexes = Query("SELECT sql FROM sqlite_master WHERE type = 'index' AND sql IS NOT NULL AND tbl_name = '" + name.Replace("'", "''") + "'").Rows;
            Run("PRAGMA foreign_keys=OFF");
            Run(TSql.SqliteTable(table, name + "__rebuilt"));
            Run("INSERT INTO [" + name + "__rebuilt] (" + columns + ") SELECT " + columns + " FROM [" + name + "]");
            Run("DROP TABLE [" + name + "]");
            Run("ALTER TABLE [" + name + "__rebuilt] RENAME TO [" + name + "]");
            foreach (object[] index in indexes)
                if (TSql.Index(TSql.Kept((string)index[0]) ?? "")?.Columns.All(c => table.Column(c) != null) ?? false) Run((string)index[0]);
            Run("PRAGMA foreign_keys=ON");
            return new Result();
        }

        Result Statement(string sql, Dictionary<string, object> parameters, bool rewritten)
        {
            Match m;

            using (var cmd = db.CreateCommand())
            {
                cmd.CommandText = rewritten ? sql : Rewrite(sql);
                foreach (var p in parameters) cmd.Parameters.Add(new SqliteParameter(p.Key, Bind(p.Value)));
                try
                {
                    using (var reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount == 0)
                        {
                            m = Regex.Match(sql, @"^(INSERT|DELETE|UPDATE)\b", I);
                            return m.Success
                                ? new Result { Count = reader.RecordsAffected, Command = 0xC3 + Array.IndexOf(new[] { "INSERT", "DELETE", "UPDATE" }, m.Value.ToUpperInvariant()) }
                                : new Result();
                        }
                        var result = new Result { Names = new string[reader.FieldCount], Rows = new List<object[]>(), Command = 0xC1 };
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            result.Rows.Add(row);
                        }
                        result.Count = result.Rows.Count;
                        result.Types = new SqlType[reader.FieldCount];
                        // CAST(... AS bit) AS name is a bit, as in SQL Server; SQLite has no such type.
                        var bits = Regex.Matches(sql, @"\bAS\s+bit\s*\)\s+AS\s+\[?(\w+)", I).Cast<Match>().Select(b => b.Groups[1].Value).ToList();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            result.Names[i] = reader.GetName(i);
                            // An expression's type is that of its values: whole numbers give way to any other (8 and 15.2 are a float).
                            object sample = result.Rows.Select(r => r[i]).Where(v => !(v is DBNull)).OrderBy(v => v is long ? 1 : 0).FirstOrDefault();
                            result.Types[i] = SqlType.FromDeclared(bits.Contains(result.Names[i], StringComparer.OrdinalIgnoreCase) ? "bit" : reader.GetDataTypeName(i))
                                ?? SqlType.FromValue(sample, result.Rows.All(r => !(r[i] is long n) || (n >= int.MinValue && n <= int.MaxValue)));
                        }
                        return result;
                    }
                }
                catch (SqliteException e) { throw Error(e); }
                catch (FormatException e) { throw new SqlError(241, "Conversion failed: " + e.Message); }
            }
        }

        /// <summary>SQLite's message, with the SQL Server error number that the same fault has there.</summary>
        static SqlError Error(SqliteException e)
        {
            string message = e.Message.Split('\n').Last().Trim();
            // Every SQLite fault not listed becomes 102, SQL Server's syntax error, whatever its
            // cause; and 2627 is used for any unique failure, where SQL Server raises 2601 for a
            // unique index and keeps 2627 for PRIMARY KEY and UNIQUE constraints.
            int number = message.StartsWith("no such table") ? 208
                : message.StartsWith("no such column") ? 207
                : message.Contains("UNIQUE constraint failed") ? 2627
                : message.Contains("FOREIGN KEY constraint failed") ? 547
                : message.Contains("NOT NULL constraint failed") ? 515
                : 102;
            return new SqlError(number, message);
        }

        /// <summary>Values as the database files keep them: dates and GUIDs as text, bits and integers as integers.</summary>
        static object Bind(object value)
        {
            switch (value)
            {
                case null: return DBNull.Value;
                case bool b: return b ? 1L : 0L;
                // Dates are written to the millisecond; SQL Server's datetime rounds to steps of
                // 1/300 second, so 12:00:00.001 is kept there as .000 but here as .001.
                case DateTime t: return t.ToString(DateFormat, CultureInfo.InvariantCulture);
                case DateTimeOffset o: return o.ToString("yyyy-MM-dd HH:mm:ss.fffffff zzz", CultureInfo.InvariantCulture);
                case Guid g: return g.ToString().ToUpperInvariant();
                // Decimals are stored as doubles, so values beyond about 15 significant digits do
                // not come back as SQL Server's exact decimal and numeric would.
                case decimal d: return (double)d;
                case byte _: case short _: case int _: return Convert.ToInt64(value);
                default: return value;
            }
        }

        /// <summary>Splits a batch at semicolons outside quotes, brackets and comments.</summary>
        static IEnumerable<string> Split(string batch)
        {
            var current = new StringBuilder();
            for (int i = 0; i < batch.Length; i++)
            {
                char c = batch[i];
                int end = -1;
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    end = i;
                    while ((end = batch.IndexOf(close, end + 1)) >= 0 && c != '[' && end + 1 < batch.Length && batch[end + 1] == close) end++;
                }
                else if (c == '-' && i + 1 < batch.Length && batch[i + 1] == '-') end = batch.IndexOf('\n', i);
                else if (c == '/' && i + 1 < batch.Length && batch[i + 1] == '*') end = batch.IndexOf("*/", i + 2) + 1;
                else if (c == ';')
                {
                    if (current.ToString().Trim().Length > 0) yield return current.ToString().Trim();
                    current.Clear();
                    continue;
                }
                else { current.Append(c); continue; }
                if (end < 0) end = batch.Length - 1;
                current.Append(batch, i, end - i + 1);
                i = end;
            }
            if (current.ToString().Trim().Length > 0) yield return current.ToString().Trim();
        }

        static readonly KeyValuePair<Regex, string>[] Rewrites =
        {
            Pair(@"(\[[^\]]+\]|\b\w+)\s*\.\s*(\[dbo\]|dbo)\s*\.\s*(?=[\[\w])", ""),
            Pair(@"(\[dbo\]|\bdbo)\s*\.\s*(?=[\[\w])", ""),
            Pair(@"(\[\w+\]|\b\w+)\s*\.\s*(?=sys\s*\.)", ""),
            Pair(@"\(\s*NOLOCK\s*\)", ""),
            Pair(@"\bISNULL\s*\(", "IFNULL("),
            Pair(@"\b(DATEDIFF|DATENAME)\s*\(\s*(\w+)\s*,", "$1('$2',"),
            Pair(@"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()"),
            Pair(@"\(\s*max\s*\)", "(-1)"),
            Pair(@"\b(?:big|small)?int\s+IDENTITY\s*(\(\s*\d+\s*,\s*\d+\s*\))?(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?(\s+(NON)?CLUSTERED)?", "INTEGER PRIMARY KEY AUTOINCREMENT"),
            Pair(@"\bWITH\s*\(\s*NOLOCK\s*\)", ""),
            Pair(@"(?<!\w)N$", ""),
            Pair(@"\bAS\s+sysname\b", "AS TEXT"),
            Pair(@"@@(\w+)", "SERVERPROPERTY('@@$1')"),
        };

        static KeyValuePair<Regex, string> Pair(string pattern, string replacement) =>
            new KeyValuePair<Regex, string>(new Regex(pattern, I), replacement);

        /// <summary>T-SQL to SQLite, outside string literals: dbo. prefixes, ISNULL, SCOPE_IDENTITY, (max),
        /// IDENTITY, NOLOCK, N'' literals and SELECT TOP n.</summary>
        internal static string Rewrite(string sql)
        {
            // Only the fifth argument, the table name, is read, so every extended property of that
            // table's columns is returned; SQL Server's fn_listextendedproperty also filters by
            // property name and by the other level types and names.
            sql = Regex.Replace(sql, @"::\s*fn_listextendedproperty\s*\(([^)]*)\)", m =>
                "(SELECT objtype, objname, name, value FROM temp.sys_extended_properties WHERE tablename = " + TSql.Items(m.Groups[1].Value)[4] + ")", I);
            // String concatenation next to a literal; UPDATE t SET ... FROM t [JOIN x ON c] WHERE w.
            sql = Regex.Replace(sql, @"('(?:[^']|'')*')\s*\+(?!\+)", "$1 ||");
            sql = Regex.Replace(sql, @"(?<!\+)\+\s*(N?'(?:[^']|'')*')", "|| $1");
            sql = Regex.Replace(sql, @"^(UPDATE\s+(\w+)\s+SET\s+.*?)\s+FROM\s+\2\s+(?:INNER\s+)?JOIN\s+(\w+)\s+ON\s+(.*?)\s+WHERE\s+(.*)$", "$1 FROM $3 WHERE ($4) AND ($5)", I | RegexOptions.Singleline);
            sql = Regex.Replace(sql, @"^(UPDATE\s+(\w+)\s+SET\s+.*?)\s+FROM\s+\2\s+WHERE\b", "$1 WHERE", I | RegexOptions.Singleline);
            for (Match convert; (convert = Regex.Match(sql, @"\bCONVERT\s*\(", I)).Success;)
            {
                // CONVERT(type, expression) is CAST(expression AS type).
                string call = Balanced(sql, convert.Index + convert.Length - 1);
                var args = TSql.Items(call.Substring(1, call.Length - 2));
                if (args.Count != 2) throw new SqlError(50000, "The SQL Server stand-in cannot run CONVERT with a style.");
                // SQLite casts to a type it does not know (sysname) as a number: character types become TEXT.
                string type = Regex.IsMatch(args[0], @"char|text|sysname", I) ? "TEXT" : args[0];
                sql = sql.Substring(0, convert.Index) + "CAST(" + args[1] + " AS " + type + ")" + sql.Substring(convert.Index + convert.Length - 1 + call.Length);
            }
            sql = Regex.Replace(sql, @"'(?:[^']|'')*'|[^']+", m => m.Value[0] == '\'' ? m.Value
                : Rewrites.Aggregate(m.Value, (s, r) => r.Key.Replace(s, r.Value)));
            Match list = Regex.Match(sql, @"^SELECT\s+(?<list>.*?)\bFROM\b", I | RegexOptions.Singleline);
            if (list.Success && Regex.IsMatch(list.Groups["list"].Value, @"(^|,)\s*\w+\s*=[^=]"))
            {
                // T-SQL's "alias = expression" in the select list.
                var items = TSql.Items(list.Groups["list"].Value).Select(item => Regex.Replace(item, @"^(\w+)\s*=\s*(?!=)(.+)$", "$2 AS $1", RegexOptions.Singleline));
                sql = "SELECT " + string.Join(", ", items) + " " + sql.Substring(list.Groups["list"].Index + list.Groups["list"].Length);
            }
            Match top = Regex.Match(sql, @"^SELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+|@\w+)\s*\)?\s", I);
            // TOP becomes a LIMIT added at the end, so TOP n PERCENT and WITH TIES do not behave
            // as they do in SQL Server.
            if (top.Success) sql = "SELECT " + top.Groups[1].Value + sql.Substring(top.Length) + " LIMIT " + top.Groups[2].Value;
            return sql;
        }

        [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args) => DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        [SqliteFunction(Name = "GETUTCDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class GetUtcDate : SqliteFunction
        {
            public override object Invoke(object[] args) => DateTime.UtcNow.ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        /// <summary>DATEDIFF(part, start, end): the second, minute, hour or day boundaries crossed.</summary>
        [SqliteFunction(Name = "DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateDiff : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] is DBNull || args[2] is DBNull) return null;
                string part = ((string)args[0]).ToLowerInvariant();
                DateTime start = Date(args[1]), end = Date(args[2]);
                if (part == "m" || part == "mm" || part == "month") return (end.Year - start.Year) * 12L + end.Month - start.Month;
                if (part == "yy" || part == "yyyy" || part == "year") return (long)end.Year - start.Year;
                // Only year, month, day, hour, minute and second are counted; parts such as week
                // or quarter raise error 155 here, though SQL Server counts them.
                long unit = part.StartsWith("s") ? TimeSpan.TicksPerSecond : part.StartsWith("mi") || part == "n" ? TimeSpan.TicksPerMinute
                    : part.StartsWith("h") ? TimeSpan.TicksPerHour : part.StartsWith("d") ? TimeSpan.TicksPerDay : throw new SqlError(155, "'" + part + "' is not a recognized datediff option.");
                return end.Ticks / unit - start.Ticks / unit;
            }

            static DateTime Date(object value) => DateTime.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        /// <summary>DATENAME(weekday | month, date): the English name.</summary>
        [SqliteFunction(Name = "DATENAME", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DateName : SqliteFunction
        {
            /// <summary>
            /// Any part not starting with w gives the month name; SQL Server's DATENAME also
            /// answers other parts, giving for example the year as its digits.
            /// </summary>
            public override object Invoke(object[] args) => args[1] is DBNull ? null
                : DateTime.Parse(Convert.ToString(args[1], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture).ToString(((string)args[0]).StartsWith("w", StringComparison.OrdinalIgnoreCase) ? "dddd" : "MMMM", CultureInfo.InvariantCulture);
        }

        [SqliteFunction(Name = "NEWID", Arguments = 0, FuncType = FunctionType.Scalar)]
        sealed class NewId : SqliteFunction
        {
            public override object Invoke(object[] args) => Guid.NewGuid().ToString().ToUpperInvariant();
        }
    }
}
