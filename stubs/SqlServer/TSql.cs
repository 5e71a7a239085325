// Stands in for SQL Server: a table's SQL Server definition (types, constraint names, defaults,
// clustering, fill factors) is kept as T-SQL in a comment of its SQLite CREATE statement, so
// SQLite's own catalog holds it; this file reads that T-SQL and writes the SQLite DDL from it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    sealed class TColumn
    {
        public string Name, Type, Collation, DefaultName, Default;
        public int Length, Precision, Scale;
        public bool Nullable = true, Identity;
        public Dictionary<string, string> Properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>A constraint (PK, UQ, F, C) or an index (IX).</summary>
    sealed class TConstraint
    {
        public string Name, Kind, Table, RefTable, Check, OnDelete = "NO ACTION", OnUpdate = "NO ACTION";
        public bool Clustered, Unique;
        public int FillFactor;
        public List<string> Columns = new List<string>(), RefColumns = new List<string>();
        public List<bool> Descending = new List<bool>();
    }

    sealed class TTable
    {
        public string Name, TSql;
        public List<TColumn> Columns = new List<TColumn>();
        public List<TConstraint> Constraints = new List<TConstraint>();
        public TColumn Column(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
    }

    static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string Ident = @"(?:\[[^\]]+\]|""[^""]+""|[\w#@$]+)";
        static readonly string Name = @"(?:" + Ident + @"\s*\.\s*)*(?<name>" + Ident + ")";

        public static string Unquote(string s) => s.Trim().Trim('[', ']', '"');
        public static string Quote(string s) => "[" + s + "]";

        /// <summary>The T-SQL kept in a SQLite CREATE statement, or null.</summary>
        public static string Kept(string sqliteSql)
        {
            Match m = Regex.Match(sqliteSql ?? "", @"/\*T-SQL\n(.*?)\*/", RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value.Replace("*\\/", "*/") : null;
        }

        static string Keep(string tsql) => "/*T-SQL\n" + tsql.Replace("*/", "*\\/") + "*/";

        /// <summary>Reads CREATE TABLE and then each ALTER TABLE that followed it (kept separated by "\n;\n").</summary>
        public static TTable Table(string tsql)
        {
            string[] parts = tsql.Split(new[] { "\n;\n" }, StringSplitOptions.None);
            Match m = Regex.Match(parts[0].Trim(), @"^CREATE\s+TABLE\s+" + Name + @"\s*\((?<body>.*)\)[^)]*$", I);
            if (!m.Success) throw new SqlError(102, "The SQL Server stand-in cannot read this CREATE TABLE statement.");
            var table = new TTable { Name = Unquote(m.Groups["name"].Value), TSql = tsql };
            foreach (string item in Items(m.Groups["body"].Value)) AddItem(table, item);
            foreach (string alter in parts.Skip(1)) Alter(table, alter);
            return table;
        }

        /// <summary>EXEC sp_add/update/dropextendedproperty on a column: verb, name, value, table, column; or null.</summary>
        public static string[] Property(string sql)
        {
            Match m = Regex.Match(sql.Trim(), @"^EXEC(?:UTE)?\s+(?:\w+\.)?sp_(add|update|drop)extendedproperty\s+(.*)$", I);
            if (!m.Success) return null;
            var args = Regex.Matches(m.Groups[2].Value, @"N?'((?:[^']|'')*)'|NULL", I).Cast<Match>().Select(a => a.Groups[1].Value.Replace("''", "'")).ToList();
            if (m.Groups[1].Value.Equals("drop", StringComparison.OrdinalIgnoreCase)) args.Insert(1, null);
            return args.Count < 8 ? null : new[] { m.Groups[1].Value.ToLowerInvariant(), args[0], args[1], args[5], args[7] };
        }

        /// <summary>Applies one ALTER TABLE (or column property) to the model; false when the statement is not one this model follows.</summary>
        public static bool Alter(TTable table, string alter)
        {
            string[] property = Property(alter);
            if (property != null)
            {
                TColumn column = Need(table, property[4]);
                if (property[0] == "drop") column.Properties.Remove(property[1]); else column.Properties[property[1]] = property[2];
                return true;
            }
            Match m = Regex.Match(alter.Trim(), @"^ALTER\s+TABLE\s+" + Name + @"\s+(?:WITH\s+(?:NO)?CHECK\s+)?(?<verb>ADD|DROP\s+CONSTRAINT|DROP\s+COLUMN|ALTER\s+COLUMN)\s+(?<rest>.*)$", I);
            if (!m.Success) return false;
            string verb = Regex.Replace(m.Groups["verb"].Value.ToUpperInvariant(), @"\s+", " "), rest = m.Groups["rest"].Value.Trim();
            Match d;
            if (verb == "ADD" && (d = Regex.Match(rest, @"^CONSTRAINT\s+(?<n>" + Ident + @")\s+DEFAULT\s+(?<v>.*)\s+FOR\s+(?<c>" + Ident + @")$", I)).Success)
            {
                TColumn column = Need(table, Unquote(d.Groups["c"].Value));
                column.DefaultName = Unquote(d.Groups["n"].Value);
                column.Default = Parenthesised(d.Groups["v"].Value.Trim());
            }
            else if (verb == "ADD") foreach (string item in Items(rest)) AddItem(table, item);
            else if (verb == "DROP COLUMN") table.Columns.Remove(Need(table, Unquote(rest)));
            else if (verb == "ALTER COLUMN")
            {
                TColumn old = Need(table, Unquote(Regex.Match(rest, "^" + Ident).Value)), changed = Column(rest);
                changed.Default = old.Default;
                changed.DefaultName = old.DefaultName;
                table.Columns[table.Columns.IndexOf(old)] = changed;
            }
            else
            {
                string name = Unquote(rest);
                TColumn withDefault = table.Columns.FirstOrDefault(c => name.Equals(c.DefaultName, StringComparison.OrdinalIgnoreCase));
                if (withDefault != null) withDefault.Default = withDefault.DefaultName = null;
                else if (table.Constraints.RemoveAll(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase)) == 0)
                    throw new SqlError(3728, "'" + name + "' is not a constraint.");
            }
            return true;
        }

        static TColumn Need(TTable table, string name) =>
            table.Column(name) ?? throw new SqlError(4924, "ALTER TABLE failed because column '" + name + "' does not exist in table '" + table.Name + "'.");

        static void AddItem(TTable table, string item)
        {
            Match c = Regex.Match(item, @"^(?:CONSTRAINT\s+(?<n>" + Ident + @")\s+)?(?<k>PRIMARY\s+KEY|UNIQUE|FOREIGN\s+KEY|CHECK)\b\s*(?<rest>.*)$", I);
            if (c.Success)
            {
                table.Constraints.Add(Constraint(table.Name, c.Groups["n"].Success ? Unquote(c.Groups["n"].Value) : null, c.Groups["k"].Value, c.Groups["rest"].Value));
                return;
            }
            TColumn column = Column(item);
            table.Columns.Add(column);
            // The generated name is just "DF__" plus table plus "__" plus column. SQL Server also
            // adds a unique hex suffix, so clients see different default names here.
            if (column.Default != null && column.DefaultName == null) column.DefaultName = "DF__" + table.Name + "__" + column.Name; // SQL Server names each default
            string flat = item;
            for (string before = null; before != flat;) flat = Regex.Replace(before = flat, @"\([^()]*\)|'[^']*'", " ");
            Match inline = Regex.Match(flat, @"(?:CONSTRAINT\s+(?<n>" + Ident + @")\s+)?\b(?<k>PRIMARY\s+KEY|UNIQUE)\b\s*(?<rest>(?:NON)?CLUSTERED)?", I);
            if (inline.Success)
                table.Constraints.Add(Constraint(table.Name, inline.Groups["n"].Success ? Unquote(inline.Groups["n"].Value) : null,
                    inline.Groups["k"].Value, inline.Groups["rest"].Value + " (" + Quote(column.Name) + ")"));
        }

        static TConstraint Constraint(string table, string name, string kind, string rest)
        {
            kind = kind.ToUpperInvariant();
            var k = new TConstraint { Table = table, Kind = kind.StartsWith("PRIMARY") ? "PK" : kind == "UNIQUE" ? "UQ" : kind == "CHECK" ? "C" : "F" };
            // Unnamed constraints get Kind + "__" + table, as in "PK__Orders" or "F__Orders". Two
            // unnamed foreign keys or checks on one table therefore share a name. SQL Server uses
            // prefixes such as FK__ and CK__ and appends a unique hex suffix.
            k.Name = name ?? k.Kind + "__" + table;
            if (k.Kind == "C") { k.Check = Regex.Replace(rest.Trim(), @"\s+NOT\s+FOR\s+REPLICATION$", "", I); return k; }
            k.Clustered = k.Kind == "PK" ? !Regex.IsMatch(rest, @"^\s*NONCLUSTERED", I) : Regex.IsMatch(rest, @"^\s*CLUSTERED", I);
            k.Unique = k.Kind != "F";
            int open = rest.IndexOf('(');
            string columns = Balanced(rest, open);
            KeyColumns(columns, k.Columns, k.Descending);
            string after = rest.Substring(open + columns.Length);
            Match f = Regex.Match(after, @"FILLFACTOR\s*=\s*(\d+)", I);
            if (f.Success) k.FillFactor = int.Parse(f.Groups[1].Value);
            Match r = Regex.Match(after, @"^\s*REFERENCES\s+" + Name + @"\s*(?<cols>\(.*?\))?(?<rules>.*)$", I);
            if (r.Success)
            {
                k.RefTable = Unquote(r.Groups["name"].Value);
                if (r.Groups["cols"].Success) KeyColumns(r.Groups["cols"].Value, k.RefColumns, new List<bool>());
                foreach (Match rule in Regex.Matches(r.Groups["rules"].Value, @"ON\s+(DELETE|UPDATE)\s+(CASCADE|SET\s+NULL|SET\s+DEFAULT|NO\s+ACTION)", I))
                {
                    string action = Regex.Replace(rule.Groups[2].Value.ToUpperInvariant(), @"\s+", " ");
                    if (rule.Groups[1].Value.ToUpperInvariant() == "DELETE") k.OnDelete = action; else k.OnUpdate = action;
                }
            }
            return k;
        }

        static void KeyColumns(string list, List<string> names, List<bool> descending)
        {
            foreach (string part in Items(list.Trim().TrimStart('(').TrimEnd(')')))
            {
                Match m = Regex.Match(part, "^(?<c>" + Ident + @")\s*(?<d>ASC|DESC)?", I);
                names.Add(Unquote(m.Groups["c"].Value));
                descending.Add(m.Groups["d"].Value.Equals("DESC", StringComparison.OrdinalIgnoreCase));
            }
        }

        static TColumn Column(string item)
        {
            Match m = Regex.Match(item, "^(?<n>" + Ident + @")\s+(?<t>\[[^\]]+\]|\w+)(?:\s*\(\s*(?<a>\w+)\s*(?:,\s*(?<b>\d+)\s*)?\))?(?<rest>.*)$", I);
            if (!m.Success) throw new SqlError(102, "The SQL Server stand-in cannot read the column definition '" + item + "'.");
            string type = Unquote(m.Groups["t"].Value).ToLowerInvariant(), a = m.Groups["a"].Value, b = m.Groups["b"].Value, rest = m.Groups["rest"].Value;
            Match inner = Regex.Match(type, @"^(\w+)\s*\(\s*(\w+)\s*(?:,\s*(\d+)\s*)?\)$");
            if (inner.Success) { type = inner.Groups[1].Value; a = inner.Groups[2].Value; b = inner.Groups[3].Value; }
            var column = new TColumn { Name = Unquote(m.Groups["n"].Value), Type = type };
            if (a.Length > 0)
            {
                int n = a.Equals("max", StringComparison.OrdinalIgnoreCase) ? -1 : int.Parse(a);
                if (type == "decimal" || type == "numeric" || type == "float") { column.Precision = n; column.Scale = b.Length > 0 ? int.Parse(b) : 0; }
                else column.Length = n;
            }
            // Only the word IDENTITY is seen, and a seed and increment such as IDENTITY(100, 5)
            // are dropped. Keys come from SQLite AUTOINCREMENT and count up by one, unlike SQL
            // Server, which starts at the seed and steps by the increment.
            column.Identity = Regex.IsMatch(rest, @"\bIDENTITY\b", I);
            Match collate = Regex.Match(rest, @"\bCOLLATE\s+(\w+)", I);
            if (collate.Success) column.Collation = collate.Groups[1].Value;
            column.Nullable = !Regex.IsMatch(rest, @"\bNOT\s+NULL\b|\bPRIMARY\s+KEY\b", I);
            Match d = Regex.Match(rest, @"(?:CONSTRAINT\s+(?<n>" + Ident + @")\s+)?DEFAULT\s+", I);
            if (d.Success)
            {
                column.DefaultName = d.Groups["n"].Success ? Unquote(d.Groups["n"].Value) : null;
                string value = rest.Substring(d.Index + d.Length).TrimStart();
                column.Default = Parenthesised(value[0] == '(' ? Balanced(value, 0) : Regex.Match(value, @"^('(?:[^']|'')*'|[^\s,]+)").Value);
            }
            return column;
        }

        static string Parenthesised(string value) => value.StartsWith("(") && Balanced(value, 0).Length == value.Length ? value : "(" + value + ")";

        /// <summary>The text from an opening parenthesis to its match.</summary>
        static string Balanced(string s, int open)
        {
            int depth = 0;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '\'') { i = s.IndexOf('\'', i + 1); continue; }
                if (s[i] == '(') depth++;
                else if (s[i] == ')' && --depth == 0) return s.Substring(open, i - open + 1);
            }
            return s.Substring(open);
        }

        /// <summary>Splits at commas outside parentheses, quotes and brackets.</summary>
        public static List<string> Items(string body)
        {
            var items = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < body.Length; i++)
            {
                char ch = body[i];
                if (ch == '\'' || ch == '[' || ch == '"') { int end = body.IndexOf(ch == '[' ? ']' : ch, i + 1); i = end < 0 ? body.Length : end; }
                else if (ch == '(') depth++;
                else if (ch == ')') depth--;
                else if (ch == ',' && depth == 0) { items.Add(body.Substring(start, i - start).Trim()); start = i + 1; }
            }
            items.Add(body.Substring(start).Trim());
            items.RemoveAll(s => s.Length == 0);
            return items;
        }

        /// <summary>The SQLite CREATE TABLE for the model, keeping the T-SQL it came from.</summary>
        public static string SqliteTable(TTable t, string name)
        {
            TConstraint pk = t.Constraints.FirstOrDefault(c => c.Kind == "PK");
            var items = new List<string>();
            foreach (TColumn c in t.Columns)
            {
                bool rowid = c.Identity && pk != null && pk.Columns.Count == 1 && pk.Columns[0].Equals(c.Name, StringComparison.OrdinalIgnoreCase);
                // SQL Server allows IDENTITY on any integer or exact-numeric column. This stub
                // accepts it only where SQLite's AUTOINCREMENT rowid can carry it, and throws
                // error 50000 otherwise.
                if (c.Identity && !rowid)
                    throw new SqlError(50000, "The SQL Server stand-in keeps IDENTITY only on a one-column primary key (SQLite AUTOINCREMENT); column '" + c.Name + "' is not one.");
                var s = new StringBuilder(Quote(c.Name) + " ");
                s.Append(rowid ? "INTEGER PRIMARY KEY AUTOINCREMENT" : c.Type + (c.Length != 0 ? "(" + c.Length + ")" : c.Precision != 0 ? "(" + c.Precision + "," + c.Scale + ")" : ""));
                bool text = Regex.IsMatch(c.Type, "char|text|uniqueidentifier|sysname|xml");
                // Case-insensitive collations become SQLite NOCASE, which folds only ASCII letters
                // and keeps accents distinct. SQL Server's _CI_ collations also fold non-ASCII
                // letters, and under _AI they treat accented letters as equal.
                if (text) s.Append(c.Collation != null && Regex.IsMatch(c.Collation, "_CS_|_BIN", RegexOptions.IgnoreCase) ? " COLLATE BINARY" : " COLLATE NOCASE");
                if (!c.Nullable) s.Append(" NOT NULL");
                if (c.Default != null) s.Append((c.DefaultName != null ? " CONSTRAINT " + Quote(c.DefaultName) : "") + " DEFAULT " + Engine.Rewrite(c.Default));
                items.Add(s.ToString());
            }
            foreach (TConstraint k in t.Constraints)
            {
                if (k == pk && t.Columns.Any(c => c.Identity)) continue;
                string columns = "(" + string.Join(", ", k.Columns.Select((c, i) => Quote(c) + (k.Descending[i] ? " DESC" : ""))) + ")";
                string head = "CONSTRAINT " + Quote(k.Name) + " ";
                if (k.Kind == "C") items.Add(head + "CHECK " + Engine.Rewrite(k.Check));
                else if (k.Kind == "F")
                    items.Add(head + "FOREIGN KEY " + columns + " REFERENCES " + Quote(k.RefTable)
                        + (k.RefColumns.Count > 0 ? " (" + string.Join(", ", k.RefColumns.Select(Quote)) + ")" : "")
                        + " ON DELETE " + k.OnDelete + " ON UPDATE " + k.OnUpdate);
                else items.Add(head + (k.Kind == "PK" ? "PRIMARY KEY " : "UNIQUE ") + columns);
            }
            return "CREATE TABLE " + Quote(name) + " (" + Keep(t.TSql) + "\n" + string.Join(",\n", items) + ")";
        }

        /// <summary>CREATE [UNIQUE] [NON]CLUSTERED INDEX name ON table (columns) [WITH FILLFACTOR = n] [ON filegroup].</summary>
        public static TConstraint Index(string tsql)
        {
            Match m = Regex.Match(tsql.Trim(), @"^CREATE\s+(?<u>UNIQUE\s+)?(?<c>(?:NON)?CLUSTERED\s+)?INDEX\s+(?<ix>" + Ident + @")\s+ON\s+" + Name + @"\s*(?<cols>\(.*?\))(?<rest>.*)$", I);
            if (!m.Success) return null;
            var index = new TConstraint
            {
                Kind = "IX", Name = Unquote(m.Groups["ix"].Value), Table = Unquote(m.Groups["name"].Value),
                Unique = m.Groups["u"].Success, Clustered = m.Groups["c"].Value.Trim().Equals("CLUSTERED", StringComparison.OrdinalIgnoreCase)
            };
            KeyColumns(m.Groups["cols"].Value, index.Columns, index.Descending);
            Match f = Regex.Match(m.Groups["rest"].Value, @"FILLFACTOR\s*=\s*(\d+)", I);
            if (f.Success) index.FillFactor = int.Parse(f.Groups[1].Value);
            return index;
        }

        /// <summary>
        /// A clustered index and its FILLFACTOR live only in the kept T-SQL. SQLite gets a plain
        /// index, so row order and page fullness are not affected as they are in SQL Server.
        /// </summary>
        public static string SqliteIndex(TConstraint ix, string tsql) =>
            "CREATE " + (ix.Unique ? "UNIQUE " : "") + "INDEX " + Quote(ix.Name) + " ON " + Quote(ix.Table) + " (" + Keep(tsql) + "\n"
            + string.Join(", ", ix.Columns.Select((c, i) => Quote(c) + (ix.Descending[i] ? " DESC" : ""))) + ")";
    }
}
