// Stands in for SQL Server: the TDS 7.4 tokens, data types and values that the SQL Server
// stand-in writes to and reads from System.Data.SqlClient.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    /// <summary>Writes a TDS token stream (little-endian).</summary>
    sealed class TdsWriter
    {
        readonly MemoryStream ms = new MemoryStream();

        public void Byte(int b) => ms.WriteByte((byte)b);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) { UShort(v); UShort(v >> 16); }
        public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void BVarChar(string s) { Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public byte[] ToArray() => ms.ToArray();

        /// <summary>A token whose body follows its two-byte length.</summary>
        void Token(int token, Action body)
        {
            Byte(token);
            long at = ms.Position;
            UShort(0);
            body();
            long end = ms.Position;
            ms.Position = at;
            UShort((int)(end - at - 2));
            ms.Position = end;
        }

        public void EnvChange(int type, string newValue, string oldValue) =>
            Token(0xE3, () => { Byte(type); BVarChar(newValue); BVarChar(oldValue); });

        public void EnvChange(int type, byte[] newValue, byte[] oldValue) =>
            Token(0xE3, () => { Byte(type); Byte(newValue.Length); Bytes(newValue); Byte(oldValue.Length); Bytes(oldValue); });

        public void LoginAck() => Token(0xAD, () =>
        {
            Byte(1);
            // The same TDS and server versions are always reported, whatever the client's LOGIN7
            // asked for, while SQL Server reports its own build.
            Bytes(new byte[] { 0x74, 0, 0, 4 });                 // TDS 7.4
            BVarChar("Microsoft SQL Server");
            Bytes(new byte[] { 15, 0, 0x07, 0xD0 });              // 15.0.2000
        });

        /// <summary>ERROR (0xAA) or INFO (0xAB).</summary>
        public void Message(int token, int number, int severity, string text) => Token(token, () =>
        {
            // State, server name, procedure and line are fixed here. SQL Server reports the real
            // ones for each message.
            Int(number); Byte(1); Byte(severity); USVarChar(text); BVarChar("SqlServerStandIn"); BVarChar(""); Int(1);
        });

        public void Done(int token, int status, int command, long rows) { Byte(token); UShort(status); UShort(command); Long(rows); }

        public void ReturnStatus(int value) { Byte(0x79); Int(value); }

        public void Columns(string[] names, SqlType[] types)
        {
            Byte(0x81);
            UShort(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                // Every column is sent with user type 0 and only the nullable flag, so NOT NULL
                // and IDENTITY are never reported as SQL Server would report them.
                Int(0);
                UShort(1); // nullable
                types[i].WriteInfo(this);
                BVarChar(names[i]);
            }
        }

        public void Row(object[] values, SqlType[] types)
        {
            Byte(0xD1);
            for (int i = 0; i < values.Length; i++) types[i].WriteValue(this, values[i]);
        }

        public void Plp(byte[] data)
        {
            if (data == null) { Long(-1); return; }
            Long(data.Length);
            if (data.Length > 0) { Int(data.Length); Bytes(data); }
            Int(0);
        }
    }

    /// <summary>A SQL Server column type as sent in COLMETADATA, with its value encoding.</summary>
    sealed class SqlType
    {
        /// <summary>
        /// Every string column is described with this one collation whatever it declares, unlike
        /// SQL Server, which sends each column's own.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly int tds, size;
        byte precision, scale;

        SqlType(int tds, int size) { this.tds = tds; this.size = size; }

        /// <summary>The type that a column declares (e.g. "decimal(10,2)"), or null for an expression.</summary>
        public static SqlType FromDeclared(string declared)
        {
            Match m = Regex.Match(declared ?? "", @"^\s*(\w+)\s*(?:\(\s*(-?\d+|max)\s*(?:,\s*(\d+)\s*)?\))?", RegexOptions.IgnoreCase);
            if (!m.Success) return null;
            string arg = m.Groups[2].Value.ToLowerInvariant();
            int a = arg == "" ? 0 : arg == "max" ? -1 : int.Parse(arg);
            int b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "tinyint": return new SqlType(0x26, 1);
                case "smallint": return new SqlType(0x26, 2);
                case "int": case "integer": return new SqlType(0x26, 4);
                case "bigint": return new SqlType(0x26, 8);
                case "bit": return new SqlType(0x68, 1);
                case "real": return new SqlType(0x6D, 4);
                // float(n) is always sent as 8 bytes, while SQL Server stores float(1) through
                // float(24) as 4-byte real.
                case "float": return new SqlType(0x6D, 8);
                case "smallmoney": return new SqlType(0x6E, 4);
                case "money": return new SqlType(0x6E, 8);
                case "decimal": case "numeric": return new SqlType(0x6A, 17) { precision = (byte)(a > 0 ? a : 18), scale = (byte)b };
                case "smalldatetime": return new SqlType(0x6F, 4);
                case "datetime": return new SqlType(0x6F, 8);
                case "date": return new SqlType(0x28, 3);
                case "uniqueidentifier": return new SqlType(0x24, 16);
                case "sysname": return new SqlType(0xE7, 256);
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": case "xml":
                    // char, varchar, text, ntext and xml all go out as NVARCHAR, and anything over
                    // 4000 characters as nvarchar(max). SQL Server sends each with its own TDS
                    // type, such as 0xA7 for varchar or 0xF1 for xml.
                    return new SqlType(0xE7, a > 0 && a <= 4000 ? a * 2 : 0xFFFF);
                case "binary": case "varbinary": case "image": case "timestamp": case "rowversion":
                    return new SqlType(0xA5, a > 0 && a <= 8000 ? a : 0xFFFF);
            }
            return null;
        }

        /// <summary>The type of an expression column, from the values it holds.</summary>
        public static SqlType FromValue(object sample, bool fitsInt)
        {
            switch (sample)
            {
                case null: return new SqlType(0x26, 4);
                case long _: case int _: case short _: case byte _: return new SqlType(0x26, fitsInt ? 4 : 8);
                case double _: case float _: return new SqlType(0x6D, 8);
                case decimal _: return new SqlType(0x6A, 17) { precision = 38, scale = 10 };
                case bool _: return new SqlType(0x68, 1);
                case DateTime _: return new SqlType(0x6F, 8);
                case Guid _: return new SqlType(0x24, 16);
                case byte[] _: return new SqlType(0xA5, 0xFFFF);
                default: return new SqlType(0xE7, 0xFFFF);
            }
        }

        public void WriteInfo(TdsWriter w)
        {
            w.Byte(tds);
            switch (tds)
            {
                case 0x6A: w.Byte(size); w.Byte(precision); w.Byte(scale); break;
                case 0x28: break;
                case 0xE7: w.UShort(size); w.Bytes(Collation); break;
                case 0xA5: w.UShort(size); break;
                default: w.Byte(size); break;
            }
        }

        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (isNull && size == 0xFFFF) { w.Plp(null); return; }
            if (isNull) { if (tds == 0xE7 || tds == 0xA5) w.UShort(0xFFFF); else w.Byte(0); return; }
            var inv = CultureInfo.InvariantCulture;
            switch (tds)
            {
                case 0x26:
                    long n = Convert.ToInt64(v, inv);
                    w.Byte(size);
                    if (size == 1) w.Byte((int)n); else if (size == 2) w.UShort((int)n); else if (size == 4) w.Int((int)n); else w.Long(n);
                    break;
                case 0x68: w.Byte(1); w.Byte(Convert.ToBoolean(v, inv) ? 1 : 0); break;
                case 0x6D:
                    w.Byte(size);
                    w.Bytes(size == 4 ? BitConverter.GetBytes(Convert.ToSingle(v, inv)) : BitConverter.GetBytes(Convert.ToDouble(v, inv)));
                    break;
                case 0x6E:
                    long units = (long)decimal.Round(Convert.ToDecimal(v, inv) * 10000m);
                    w.Byte(size);
                    if (size == 8) w.Int((int)(units >> 32));
                    w.Int((int)units);
                    break;
                case 0x6A:
                    decimal d = decimal.Round(Convert.ToDecimal(v, inv), scale);
                    for (int i = 0; i < scale; i++) d *= 10;
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d)));
                    w.Byte(17); w.Byte(d < 0 ? 0 : 1); w.Int(bits[0]); w.Int(bits[1]); w.Int(bits[2]); w.Int(0);
                    break;
                case 0x6F:
                    DateTime t = ToDateTime(v);
                    int days = (t.Date - Epoch).Days;
                    w.Byte(size);
                    if (size == 8) { w.Int(days); w.Int((int)Math.Round(t.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond)); }
                    else { w.UShort(days); w.UShort((int)Math.Round(t.TimeOfDay.TotalMinutes)); }
                    break;
                case 0x28:
                    int since = (ToDateTime(v).Date - DateTime.MinValue).Days;
                    w.Byte(3); w.Byte(since); w.Byte(since >> 8); w.Byte(since >> 16);
                    break;
                case 0x24:
                    w.Byte(16);
                    w.Bytes((v is Guid g ? g : v is byte[] raw ? new Guid(raw) : Guid.Parse(v.ToString())).ToByteArray());
                    break;
                case 0xE7:
                    string s = v is DateTime dt ? dt.ToString(Engine.DateFormat, inv) : Convert.ToString(v, inv);
                    WriteVar(w, Encoding.Unicode.GetBytes(s));
                    break;
                case 0xA5:
                    WriteVar(w, v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, inv)));
                    break;
            }
        }

        void WriteVar(TdsWriter w, byte[] data)
        {
            if (size == 0xFFFF) { w.Plp(data); return; }
            w.UShort(data.Length);
            w.Bytes(data);
        }

        static DateTime ToDateTime(object v) =>
            v is DateTime t ? t : DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
    }

    /// <summary>Reads a client message: RPC parameters with their TYPE_INFO, and plain fields.</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;

        public TdsReader(byte[] data) { b = data; }

        public bool More => Pos < b.Length;
        public int Byte() => b[Pos++];
        public int UShort() { int v = b[Pos] | b[Pos + 1] << 8; Pos += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));

        /// <summary>Skips ALL_HEADERS, which TDS 7.2 and later put before a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders() => Pos += BitConverter.ToInt32(b, Pos);

        /// <summary>Reads one TYPE_INFO and its value; null stands for SQL NULL.</summary>
        public object Value()
        {
            int t = Byte(), scale = 0;
            byte[] d;
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: case 0x32: d = Bytes(1); break;
                case 0x34: d = Bytes(2); break;
                case 0x38: case 0x3A: case 0x3B: case 0x7A: d = Bytes(4); break;
                case 0x3C: case 0x3D: case 0x3E: case 0x7F: d = Bytes(8); break;
                case 0x24: case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: Byte(); d = ByteLen(); break;
                case 0x6A: case 0x6C: Byte(); Byte(); scale = Byte(); d = ByteLen(); break;
                case 0x28: d = ByteLen(); break;
                case 0x29: case 0x2A: case 0x2B: scale = Byte(); d = ByteLen(); break;
                case 0xA5: case 0xA7: case 0xAD: case 0xAF: case 0xE7: case 0xEF:
                    int max = UShort();
                    if (t != 0xA5 && t != 0xAD) Bytes(5);
                    if (max == 0xFFFF) d = Plp();
                    else { int n = UShort(); d = n == 0xFFFF ? null : Bytes(n); }
                    break;
                case 0x22: case 0x23: case 0x63:
                    Int();
                    if (t != 0x22) Bytes(5);
                    int len = Int();
                    d = len == -1 ? null : Bytes(len);
                    break;
                // Only the SCHEMA_PRESENT byte is read. For typed xml, the names after that byte
                // are not skipped, so the value is read from the wrong place.
                case 0xF1: Byte(); d = Plp(); break;
                // sql_variant (0x62) and table-valued (0xF3) parameters stop here, though SQL
                // Server accepts them.
                default: throw new SqlError(50000, "The SQL Server stand-in cannot read parameters of TDS type 0x" + t.ToString("X2") + ".");
            }
            return d == null ? null : Decode(t, d, scale);
        }

        byte[] ByteLen() { int n = Byte(); return n == 0 ? null : Bytes(n); }

        byte[] Plp()
        {
            if (Long() == -1) return null;
            var ms = new MemoryStream();
            for (int n; (n = Int()) != 0;) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        static object Decode(int t, byte[] d, int scale)
        {
            switch (t)
            {
                case 0x32: case 0x68: return d[0] != 0;
                case 0x30: case 0x34: case 0x38: case 0x7F: case 0x26:
                    return d.Length == 1 ? d[0] : d.Length == 2 ? BitConverter.ToInt16(d, 0) : d.Length == 4 ? BitConverter.ToInt32(d, 0) : (object)BitConverter.ToInt64(d, 0);
                case 0x3B: case 0x3E: case 0x6D: return d.Length == 4 ? BitConverter.ToSingle(d, 0) : BitConverter.ToDouble(d, 0);
                case 0x7A: case 0x3C: case 0x6E:
                    long units = d.Length == 4 ? BitConverter.ToInt32(d, 0) : (long)BitConverter.ToInt32(d, 0) << 32 | BitConverter.ToUInt32(d, 4);
                    return units / 10000m;
                case 0x3A: case 0x3D: case 0x6F:
                    DateTime epoch = new DateTime(1900, 1, 1);
                    return d.Length == 4
                        ? epoch.AddDays(BitConverter.ToUInt16(d, 0)).AddMinutes(BitConverter.ToUInt16(d, 2))
                        : epoch.AddDays(BitConverter.ToInt32(d, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(d, 4) * 10 / 3.0));
                case 0x6A: case 0x6C:
                    return new decimal(BitConverter.ToInt32(d, 1), d.Length > 5 ? BitConverter.ToInt32(d, 5) : 0,
                        d.Length > 9 ? BitConverter.ToInt32(d, 9) : 0, d[0] == 0, (byte)scale);
                case 0x24: return new Guid(d);
                case 0x28: return DateTime.MinValue.AddDays(Int24(d, 0));
                case 0x29: return TimeSpan.FromTicks(Time(d, d.Length, scale));
                case 0x2A: return DateTime.MinValue.AddDays(Int24(d, d.Length - 3)).AddTicks(Time(d, d.Length - 3, scale));
                case 0x2B:
                    var utc = DateTime.MinValue.AddDays(Int24(d, d.Length - 5)).AddTicks(Time(d, d.Length - 5, scale));
                    var offset = TimeSpan.FromMinutes(BitConverter.ToInt16(d, d.Length - 2));
                    return new DateTimeOffset(utc + offset, offset);
                // These are decoded with code page 1252 whatever collation came with them, whereas
                // SQL Server uses the collation's own code page.
                case 0xA7: case 0xAF: case 0x23: return Encoding.GetEncoding(1252).GetString(d);
                case 0xA5: case 0xAD: case 0x22: return d;
                default: return Encoding.Unicode.GetString(d);
            }
        }

        static int Int24(byte[] d, int at) => d[at] | d[at + 1] << 8 | d[at + 2] << 16;

        static long Time(byte[] d, int length, int scale)
        {
            long v = 0;
            for (int i = length - 1; i >= 0; i--) v = v << 8 | d[i];
            for (int i = scale; i < 7; i++) v *= 10;
            return v;
        }
    }
}
