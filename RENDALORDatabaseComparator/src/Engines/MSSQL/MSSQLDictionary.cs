/*
 * Holds a fixed, in-memory table of SQL Server column data types and answers questions about them,
 * looked up either by type name or by numeric xtype code. The private constructor fills the table
 * once, and the static Instance method hands every caller that same object. Each public query asks
 * one of the two RetrieveEntry helpers for the first matching entry and returns one of its fields.
 * When no entry matches, the query returns a fixed fallback (false, 0, an empty string or
 * XTypeGroups.Integer). Because lookups take the first match, the order in which CreateEntries
 * adds entries decides which entry answers for xtype codes that several entries share.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RENDALOR.Database.Comparator.Core;
using RENDALOR.Database.Comparator.Interfaces;

namespace RENDALOR.Database.Comparator.Engines.MSSQL
{
    /// <summary>
    /// Implements IDbDictionary for SQL Server; a single instance is shared through Instance(), and
    /// all of its per-type answers come from the entries in m_entries.
    /// </summary>
    public class MSSQLDictionary : IDbDictionary
    {
        #region Member Variables

        /// <summary>
        /// log4net logger keyed to this type; the constructor and CreateEntries use it to write
        /// debug messages.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(MSSQLDictionary));
        /// <summary>
        /// Cached singleton; it is null until the first call to Instance() builds the dictionary,
        /// and is then returned on every later call.
        /// </summary>
        private static MSSQLDictionary instance = null;
        /// <summary>
        /// Value returned by MinimumColumnLength; it is fixed for all types and is not read from
        /// any entry.
        /// </summary>
        private static readonly int MinColLength = 1;
        /// <summary>
        /// Value returned by DateTimeFormat: four-digit year, two-digit month and day, 24-hour
        /// clock (HH), to the second, with no fractional seconds.
        /// </summary>
        private static readonly string DTFormat = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// Backing store for Entries; insertion order matters, because both RetrieveEntry overloads
        /// return the first match.
        /// </summary>
        private Collection<DbDictionaryEntry> m_entries;

        #endregion

        #region Constructors

        /// <summary>
        /// Private so that Instance() is the only way to get a dictionary, which keeps a single
        /// populated table in use.
        /// </summary>
        private MSSQLDictionary()
        {
            log.Debug("MSSQLDictionary constructor. NOTE: Singleton pattern implemented");
            // The collection must exist before CreateEntries runs, since that method adds to
            // m_entries directly.
            m_entries = new Collection<DbDictionaryEntry>();
            CreateEntries();
        }

        /// <summary>
        /// Name lookup: the argument is lower-cased before the comparison, so "NVarChar" finds the
        /// "nvarchar" entry, but the stored DataName is compared as it is. Every built-in name is
        /// lowercase; an entry added later through AddEntry with uppercase letters can never be
        /// found by name. A null dataName throws NullReferenceException at ToLower, and a name with
        /// no entry gives null.
        /// </summary>
        private DbDictionaryEntry RetrieveEntry(string dataName)
        {
            // Equals here is an ordinal, case-sensitive comparison; only the argument is
            // lower-cased. If two entries have the same name, the one added first wins.
            return Entries.FirstOrDefault(o => o.DataName.Equals(dataName.ToLower()));
        }

        /// <summary>
        /// Code lookup: returns the first entry whose XType equals the code, or null. Two codes are
        /// shared by more than one entry. 231 resolves to "nvarchar" rather than "sysname", and 189
        /// resolves to "timestamp" rather than "rowversion", because those entries are added first.
        /// </summary>
        private DbDictionaryEntry RetrieveEntry(int xType)
        {
            return Entries.FirstOrDefault(o => o.XType == xType);
        }

        /// <summary>
        /// Fills the table with one entry per built-in type, reusing a single local variable for
        /// each new entry. Entries are added mostly in alphabetical order, but the order matters
        /// where codes repeat: nvarchar must come before sysname, and timestamp before rowversion,
        /// for code lookups to return the base type.
        /// </summary>
        private void CreateEntries()
        {
            log.Debug("Creating entries for the database dictionary");
            // Each block creates a fresh entry object before setting it. Reusing the previous
            // object would change the entry already added, because the collection stores the
            // reference.
            DbDictionaryEntry entry = new DbDictionaryEntry();
            entry.DataName = "bigint";
            entry.DefaultValue = "0";
            entry.XType = 127;
            entry.DefaultPrecision = 19;
            entry.DefaultScale = 0;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 19;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Integer;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "binary";
            entry.DefaultValue = String.Empty;
            entry.XType = 173;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 8000;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.String;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "bit";
            entry.DefaultValue = "0";
            entry.XType = 104;
            entry.DefaultPrecision = 1;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 1;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Integer;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "char";
            entry.DefaultValue = String.Empty;
            entry.XType = 175;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 8000;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.String;
            // IsCollationRequired is set only on char, nchar, ntext, nvarchar, text and varchar.
            // Every other entry keeps whatever value a new DbDictionaryEntry starts with.
            entry.IsCollationRequired = true;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "datetime";
            entry.DefaultValue = String.Empty;
            entry.XType = 61;
            entry.DefaultPrecision = 23;
            entry.DefaultScale = 3;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 23;
            entry.MaximumScale = 3;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "decimal";
            entry.DefaultValue = "0";
            entry.XType = 106;
            entry.DefaultPrecision = 18;
            entry.DefaultScale = 0;
            entry.DefaultLength = 9;
            entry.MaximumPrecision = 38;
            // decimal (and numeric below) let scale go up to the maximum precision of 38, so the
            // MaximumScale query reports 38 for them.
            entry.MaximumScale = 38;
            entry.RequiresLength = false;
            entry.RequiresPrecision = true;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "float";
            entry.DefaultValue = "0";
            entry.XType = 62;
            entry.DefaultPrecision = 53;
            entry.DefaultScale = 0;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 53;
            // A MaximumScale of -1 is stored for this and several non-integer types, so
            // MaximumScale returns -1 for them. That differs from the 0 returned both for integer
            // types and for unknown names.
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = true;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "image";
            entry.DefaultValue = String.Empty;
            entry.XType = 34;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 16;
            // image, ntext and text store -1 as MaximumPrecision; the query methods return it
            // unchanged.
            entry.MaximumPrecision = -1;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.LargeObject;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "int";
            entry.DefaultValue = "0";
            entry.XType = 56;
            entry.DefaultPrecision = 10;
            entry.DefaultScale = 0;
            entry.DefaultLength = 4;
            entry.MaximumPrecision = 10;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Integer;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "money";
            entry.DefaultValue = "0";
            entry.XType = 60;
            entry.DefaultPrecision = 19;
            entry.DefaultScale = 4;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 19;
            entry.MaximumScale = 4;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "nchar";
            entry.DefaultValue = String.Empty;
            entry.XType = 239;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 4000;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = true;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.String;
            entry.IsCollationRequired = true;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "ntext";
            entry.DefaultValue = String.Empty;
            entry.XType = 99;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 16;
            entry.MaximumPrecision = -1;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = true;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.LargeObject;
            entry.IsCollationRequired = true;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "numeric";
            entry.DefaultValue = "0";
            entry.XType = 108;
            entry.DefaultPrecision = 18;
            entry.DefaultScale = 0;
            entry.DefaultLength = 9;
            entry.MaximumPrecision = 38;
            entry.MaximumScale = 38;
            entry.RequiresLength = false;
            entry.RequiresPrecision = true;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "nvarchar";
            entry.DefaultValue = String.Empty;
            entry.XType = 231;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            // nvarchar and varchar use int.MaxValue as their maximum, while char, binary and
            // varbinary use 8000 and nchar uses 4000.
            entry.MaximumPrecision = int.MaxValue;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = true;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.String;
            entry.IsCollationRequired = true;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "real";
            entry.DefaultValue = "0";
            entry.XType = 59;
            entry.DefaultPrecision = 24;
            entry.DefaultScale = 0;
            entry.DefaultLength = 4;
            entry.MaximumPrecision = 24;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "smalldatetime";
            entry.DefaultValue = String.Empty;
            entry.XType = 58;
            entry.DefaultPrecision = 16;
            entry.DefaultScale = 0;
            entry.DefaultLength = 4;
            entry.MaximumPrecision = 16;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "smallint";
            entry.DefaultValue = "0";
            entry.XType = 52;
            entry.DefaultPrecision = 5;
            entry.DefaultScale = 0;
            entry.DefaultLength = 2;
            entry.MaximumPrecision = 5;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Integer;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "smallmoney";
            entry.DefaultValue = "0";
            entry.XType = 122;
            entry.DefaultPrecision = 10;
            entry.DefaultScale = 4;
            entry.DefaultLength = 4;
            entry.MaximumPrecision = 10;
            entry.MaximumScale = 4;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "sql_variant";
            entry.DefaultValue = String.Empty;
            entry.XType = 98;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            // sql_variant is the only entry with a negative DefaultLength (-1); DefaultLength
            // returns it as is.
            entry.DefaultLength = -1;
            entry.MaximumPrecision = 8016;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.LargeObject;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "sysname";
            entry.DefaultValue = String.Empty;
            // sysname shares code 231 with nvarchar, so it can only be reached by name. As a
            // result the answers differ by key: IsUnicodeType("sysname") is false while
            // IsUnicodeType(231) is true, and RequiresLength("sysname") is false while
            // RequiresLength(231) is true.
            entry.XType = 231;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 128;
            entry.MaximumPrecision = 128;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.String;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "text";
            entry.DefaultValue = String.Empty;
            entry.XType = 35;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 16;
            entry.MaximumPrecision = -1;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.LargeObject;
            entry.IsCollationRequired = true;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "timestamp";
            entry.DefaultValue = String.Empty;
            entry.XType = 189;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 8;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);

            entry = new DbDictionaryEntry();
            entry.DataName = "rowversion";
            entry.DefaultValue = String.Empty;
            // rowversion repeats timestamp's code 189 and the same field values.
            // XType("rowversion") returns 189, but DataName(189) returns "timestamp", so a
            // name-to-code-to-name round trip does not give back "rowversion".
            entry.XType = 189;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 8;
            entry.MaximumPrecision = 8;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.Real;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "tinyint";
            entry.DefaultValue = "0";
            entry.XType = 48;
            entry.DefaultPrecision = 3;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 3;
            entry.MaximumScale = 0;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.Integer;
            m_entries.Add(entry);
            entry = new DbDictionaryEntry();
            entry.DataName = "uniqueidentifier";
            // The default is the text "NewId()" rather than a literal value. ValueRequiresQuotes
            // is false for this entry, so RequiresQuotes reports false for uniqueidentifier.
            entry.DefaultValue = "NewId()";
            entry.XType = 36;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 16;
            entry.MaximumPrecision = 16;
            entry.MaximumScale = -1;
            entry.RequiresLength = false;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.String;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "varbinary";
            entry.DefaultValue = String.Empty;
            entry.XType = 165;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = 8000;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = false;
            entry.XTypeGroup = XTypeGroups.String;
            m_entries.Add(entry);
            
            entry = new DbDictionaryEntry();
            entry.DataName = "varchar";
            entry.DefaultValue = String.Empty;
            entry.XType = 167;
            entry.DefaultPrecision = 0;
            entry.DefaultScale = 0;
            entry.DefaultLength = 1;
            entry.MaximumPrecision = int.MaxValue;
            entry.MaximumScale = -1;
            entry.RequiresLength = true;
            entry.RequiresPrecision = false;
            entry.IsUnicodeType = false;
            entry.ValueRequiresQuotes = true;
            entry.XTypeGroup = XTypeGroups.String;
            entry.IsCollationRequired = true;
            m_entries.Add(entry);
        }
        #endregion

        #region Public Members

        /// <summary>
        /// Builds the dictionary on the first call and returns the cached object afterwards. The
        /// null check and the assignment are not locked.
        /// </summary>
        public static MSSQLDictionary Instance()
        {
            if (instance == null)
                instance = new MSSQLDictionary();

            return instance;
        }

        /// <summary>
        /// Returns the entry's collation flag, or false when no entry has that name
        /// (case-insensitive on the argument, see RetrieveEntry).
        /// </summary>
        public bool RequiresCollation(string dataName)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                return entry.IsCollationRequired;

            return result;
        }

        /// <summary>
        /// Code-based variant. For 231 it answers from the nvarchar entry (true), because
        /// RetrieveEntry takes the first match.
        /// </summary>
        public bool RequiresCollation(int xType)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                return entry.IsCollationRequired;

            return result;
        }

        /// <summary>
        /// True for the types whose entries say a length must be given (binary, char, nchar,
        /// nvarchar, varbinary, varchar); false for other types and for unknown names.
        /// </summary>
        public bool RequiresLength(string dataName)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.RequiresLength;
            
            return result;
        }

        /// <summary>
        /// Code-based variant; 231 answers true from nvarchar even though sysname is stored with
        /// false.
        /// </summary>
        public bool RequiresLength(int xType)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(xType);

            if (entry != null)
                result = entry.RequiresLength;

            return result;
        }

        /// <summary>
        /// True only for decimal, float and numeric among the built-in entries; false when the name
        /// is unknown.
        /// </summary>
        public bool RequiresPrecision(string dataName)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(dataName);

            if (entry != null)
                result = entry.RequiresPrecision;

            return result;
        }

        /// <summary>
        /// Code-based variant. Unknown codes fall back to false, the same answer as a known type
        /// that needs no precision.
        /// </summary>
        public bool RequiresPrecision(int xType)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.RequiresPrecision;

            return result;
        }

        /// <summary>
        /// Reads the Unicode flag by name; "sysname" answers false because of its own entry.
        /// </summary>
        public bool IsUnicodeType(string dataName)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.IsUnicodeType;

            return result;
        }

        /// <summary>
        /// Code-based variant; 231 answers true via the nvarchar entry.
        /// </summary>
        public bool IsUnicodeType(int xType)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.IsUnicodeType;

            return result;
        }

        /// <summary>
        /// Returns the stored default precision, for example 18 for "decimal" or 53 for "float"; 0
        /// when the name is unknown, which matches the stored value for string types.
        /// </summary>
        public int DefaultPrecision(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.DefaultPrecision;

            return result;
        }

        /// <summary>
        /// Code-based variant; for example, 61 gives 23 from the datetime entry, and an unknown
        /// code gives 0.
        /// </summary>
        public int DefaultPrecision(int xType)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.DefaultPrecision;

            return result;
        }

        /// <summary>
        /// Returns the stored default scale (4 for money and smallmoney, 3 for datetime); 0 when
        /// the name is unknown.
        /// </summary>
        public int DefaultScale(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.DefaultScale;

            return result;
        }

        /// <summary>
        /// Code-based variant with the same fallback of 0.
        /// </summary>
        public int DefaultScale(int xType)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.DefaultScale;

            return result;
        }

        /// <summary>
        /// Returns the stored maximum scale, which may be -1 (see the float entry); 0 when the name
        /// is unknown.
        /// </summary>
        public int MaximumScale(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.MaximumScale;

            return result;
        }

        /// <summary>
        /// Code-based variant; for example, 106 (decimal) gives 38 and 62 (float) gives -1.
        /// </summary>
        public int MaximumScale(int xType)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.MaximumScale;

            return result;
        }

        /// <summary>
        /// Returns the stored maximum precision or length, for example 8000 for "varchar"'s
        /// fixed-length sibling "char", int.MaxValue for "varchar", or -1 for "text"; 0 when the
        /// name is unknown.
        /// </summary>
        public int MaximumPrecision(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.MaximumPrecision;

            return result;
        }

        /// <summary>
        /// Code-based variant; 231 gives int.MaxValue from nvarchar, not 128 from sysname.
        /// </summary>
        public int MaximumPrecision(int xType)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.MaximumPrecision;

            return result;
        }

        /// <summary>
        /// Maps a name to its code, for example "int" gives 56. An unknown name gives 0, which no
        /// built-in entry uses.
        /// </summary>
        public int XType(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.XType;

            return result;
        }

        /// <summary>
        /// Maps a code back to a name. For a shared code it returns the first-added name: 189 gives
        /// "timestamp" and 231 gives "nvarchar". An unknown code gives String.Empty.
        /// </summary>
        public string DataName(int xType)
        {
            string result = String.Empty;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.DataName;

            return result;
        }

        /// <summary>
        /// Only a code-based lookup exists for the group.
        /// </summary>
        public XTypeGroups XTypeGroup(int xType)
        {
            // The fallback for an unknown code is Integer, which callers cannot tell apart from a
            // code that is truly in the Integer group.
            XTypeGroups result = XTypeGroups.Integer;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.XTypeGroup;

            return result;
        }

        /// <summary>
        /// Returns the stored default text: "0" for numeric types, "NewId()" for uniqueidentifier,
        /// and String.Empty for the rest and for unknown names.
        /// </summary>
        public string DefaultValue(string dataName)
        {
            string result = String.Empty;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.DefaultValue;

            return result;
        }

        /// <summary>
        /// Code-based variant with the same String.Empty fallback.
        /// </summary>
        public string DefaultValue(int xType)
        {
            string result = String.Empty;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.DefaultValue;

            return result;
        }

        /// <summary>
        /// Returns the stored default length in bytes or characters (for example 8 for bigint, 16
        /// for text); 0 when unknown, and -1 for sql_variant.
        /// </summary>
        public int DefaultLength(string dataName)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.DefaultLength;

            return result;
        }

        /// <summary>
        /// Code-based variant; 189 gives 8 from the timestamp entry.
        /// </summary>
        public int DefaultLength(int xType)
        {
            int result = 0;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.DefaultLength;

            return result;
        }

        /// <summary>
        /// Reads ValueRequiresQuotes; unknown names answer false, the same as numeric types.
        /// </summary>
        public bool RequiresQuotes(string dataName)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(dataName);
            if (entry != null)
                result = entry.ValueRequiresQuotes;

            return result;
        }

        /// <summary>
        /// Code-based variant with the same false fallback.
        /// </summary>
        public bool RequiresQuotes(int xType)
        {
            bool result = false;
            DbDictionaryEntry entry = RetrieveEntry(xType);
            if (entry != null)
                result = entry.ValueRequiresQuotes;

            return result;
        }

        /// <summary>
        /// Starts from true, so a null column counts as allowing a default.
        /// </summary>
        public bool AllowsDefault(DbColumn column)
        {
            bool result = true;
            if (column != null)
            {
                // Only code 189 (timestamp/rowversion) is refused here. The test uses the column's
                // own XType directly, without going through the entry table.
                if (column.XType == 189) // timestamp
                    result = false;                
            }

            return result;
        }

        /// <summary>
        /// Decides whether a column can be an identity column, using only the column's XType, its
        /// NumericScale and whether it has a default; the entry table is not consulted. A null
        /// column gives false.
        /// </summary>
        public bool CanBeIdentity(DbColumn column)
        {
            bool result = false;
            if (column != null)
            {
                // First gate: only the integer codes and the two exact-decimal codes qualify. Any
                // other code, including bit (104) and money (60), stops here with false.
                switch (column.XType)
                {
                    case 127: // bigint
                    case 48:  // tinyint
                    case 52:  // smallint
                    case 56:  // int
                    case 108: // numeric
                    case 106: // decimal
                        result = true;
                        break;
                    default:
                        result = false;
                        break;
                }

                if (result)
                {
                    // decimal and numeric qualify only with scale 0. For example, decimal(18,0)
                    // passes while decimal(18,2) fails. The other qualifying codes stay true.
                    if (column.XType == 106 || column.XType == 108)
                        result = (column.NumericScale == 0);
                    else
                        result = true;
                }

                // Applied last, so a column that already has a default can never be an identity
                // column, whatever its type. For example, an int column with a default returns
                // false.
                if (column.HasDefault())
                    result = false;
            }

            return result;
        }

        /// <summary>
        /// Appends the entry after the built-in ones, and null is ignored. Since lookups take the
        /// first match, an added entry whose name or code duplicates an existing one is never
        /// returned by the query methods.
        /// </summary>
        public void AddEntry(DbDictionaryEntry entry)
        {
            if (entry != null)
                m_entries.Add(entry);
        }

        /// <summary>
        /// Positional access into the live collection; an index outside 0 to Count-1 throws
        /// ArgumentOutOfRangeException from Collection&lt;T&gt;.
        /// </summary>
        public DbDictionaryEntry Entry(int index)
        {
            return Entries[index];
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the live collection itself, so changes made through it, including Add, Remove or
        /// reordering, affect every later lookup on the shared instance.
        /// </summary>
        public Collection<DbDictionaryEntry> Entries
        {
            get
            {
                return m_entries;
            }
        }

        /// <summary>
        /// Always 1 (MinColLength), regardless of data type.
        /// </summary>
        public int MinimumColumnLength
        {
            get
            {
                return MinColLength;
            }
        }

        /// <summary>
        /// Always the MSSQL format in DTFormat; it is a .NET custom format string, so it is meant
        /// for DateTime.ToString or ParseExact.
        /// </summary>
        public string DateTimeFormat
        {
            get
            {
                return DTFormat;
            }
        }
        #endregion
    }
}
