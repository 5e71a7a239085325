using System.Collections.Generic;
using System.Globalization;
using System.Collections;
using System.Linq;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// This abstract class offers basic implementations of all data extraction methods defined by the <c>IConfiguration</c> interface.
    /// </summary>
    public abstract class AbstractConfiguration : IConfiguration
    {
        /// <summary>
        /// Default start token
        /// </summary>
        protected static string START_TOKEN = "${";
        /// <summary>
        /// default end token
        /// </summary>
        protected static string END_TOKEN = "}";
        /// <summary>
        /// delimiter used when delimiter parsing is disabled.
        /// </summary>
        private static char DISABLED_DELIMITER = (char)0;
        /// <summary>
        /// Default list delimiter char;
        /// </summary>
        private static char defaultListDelimiter = ',';
        /// <summary>
        /// Boolean "true" true strings;
        /// </summary>
        private static string[] trueBoolStrings = new string[] { "1", "True" };
        /// <summary>
        /// Boolean "false" true strings;
        /// </summary>
        private static string[] falseBoolStrings = new string[] { "0", "False" };
        /// <summary>
        /// the abstract config implementation will automatic parsing the delimiter by default.
        /// </summary>
        private char listDelimiter = AbstractConfiguration.defaultListDelimiter;
        /// <summary>
        /// the first for simple delimiter parsing;
        /// </summary>
        private bool delimiterParsingDisabled;
        /// <summary>
        /// second for throw error when missing values
        /// </summary>
        private bool throwErrorOnMissing;


        /// <summary>
        /// Add a property to configuration, Directly add the value to store;
        /// </summary>
        protected abstract void AddPropertyDirect(string key, object value);
        /// <summary>
        /// clear the property value from store;
        /// </summary>
        /// <param name="key">key</param>
        protected abstract void ClearPropertyDirect(string key);
        /// <summary>
        /// Whether this <c>Configuration</c> is empty.
        /// </summary>
        public abstract bool IsEmpty();
        /// <summary>
        /// Check if the configuration contains the key.
        /// </summary>
        public abstract bool ContainsKey(string key);
        /// <summary>
        /// Get a property value from the configuration.
        /// </summary>
        public abstract object GetProperty(string key);
        /// <summary>
        /// Gets all the keys from this configuration
        /// </summary>
        public abstract IEnumerable<string> GetKeys();
        /// <summary>
        /// Gets/Sets a list delimiter;
        /// Return the current delimiter used by this configuration. The default value
        /// is &quot;,&quot;.
        /// </summary>
        public virtual char ListDelimiter
        {
            get { return this.listDelimiter; }
            set { this.listDelimiter = value; }
        }
        /// <summary>
        /// gets/sets whether delimiter parsing is disabled;
        /// </summary>
        public virtual bool IsDelimiterParsingDisblaed { get => delimiterParsingDisabled; set => delimiterParsingDisabled = value; }
        /// <summary>
        /// gets/sets whether should throw error when missing some properties;
        /// </summary>
        public virtual bool IsThrowErrorOnMissing { get => throwErrorOnMissing; set => throwErrorOnMissing = value; }

        /// <summary>
        /// Clone the configuration into a new configuration. try to avoid using <c>ICloneable</c> directly because <c>ICloneable</c>
        /// is not a generic interface by default.
        /// </summary>
        protected virtual Object Clone()
        {
            // MemberwiseClone copies fields only, so a subclass that owns a store or a list must
            // replace it in its own Clone, or the copy and the source will share and change the
            // same data.
            return this.MemberwiseClone();
        }
        /// <summary>
        /// resolve the store object for special key object.
        /// </summary>
        protected object ResolveContainerStore(string key)
        {
            // A property holding several values resolves to a single value here, so the scalar
            // getters read the first value of a list instead of failing on the list itself.
            object value = GetProperty(key);

            if (value != null)
            {
                if (value.GetType().IsArray)
                {
                    Array array = (Array)value;
                    // An empty array counts as missing, like an empty list; any other array
                    // gives up its first element.
                    if (array.Length == 0)
                    {
                        value = null;
                    }
                    else
                    {
                        // take the first element of the array
                        value = array.GetValue(0);
                    }
                }
                else if (value is IList)
                {
                    IList list = (IList)value;
                    if (list.Count == 0)
                    {
                        // An empty list counts as missing, so the typed getters return their
                        // default or throw NoSuchElementException for it.
                        value = null;
                    }
                    else
                    {
                        IEnumerator iter = ((IList)value).GetEnumerator();
                        iter.MoveNext();
                        value = iter.Current;
                    }
                }
            }
            return value;
        }

        /// <summary>
        /// add properties
        /// </summary>
        /// <param name="key">the key;</param>
        /// <param name="value">the value</param>
        /// <param name="delimiter">the delimiter</param>
        private void AddPropertyValues(string key, object value, char delimiter)
        {
            // The delimiter decides how the value is split; with DISABLED_DELIMITER the split is
            // turned off, and each resulting item is stored through AddPropertyDirect as a
            // separate value under the same key.
            var iter = PropertyConvertor.ToIterator(value, delimiter);
            while (iter.MoveNext())
            {
                this.AddPropertyDirect(key, iter.Current);
            }
        }

        #region public methods
        /* ---------------- config interface method implementation ------------------- */
        /// <summary>
        /// Create a subset configuration backed by the current configuration.
        /// The subset will contains all properties which prefix key start with the specific prefix value, but
        /// dosen't have the prefix.
        /// e.g:
        ///   prefix = abc.
        ///   all properties contains:
        ///     abc.w =  1,
        ///     abc.def = 2,
        ///     def.def = [email].
        ///   subset will contains:
        ///     w = 1;
        ///     def = 2;
        /// </summary>
        public IConfiguration Subset(string prefix)
        {
            return new SubsetConfiguration(this, prefix, ".");
        }
        /// <summary>
        /// set a property value from the configuration.if key dosen't exist, effective method is the same as <c>AddProperty</c>;
        /// </summary>
        public void SetProperty(string key, object value)
        {
            // Clearing first makes this a replace; AddProperty on its own appends to the existing
            // values instead of overwriting them.
            ClearProperty(key);
            AddProperty(key, value);
        }
        /// <summary>
        /// Remove a property from the configuration.
        /// </summary>
        public virtual void ClearProperty(string key)
        {
            ClearPropertyDirect(key);
        }
        /// <summary>
        /// Remove all properties from this configuration.
        /// </summary>
        public virtual void Clear()
        {
            // The keys are copied into a list first, because ClearProperty removes entries from
            // the store that GetKeys may be enumerating.
            List<string> keysToClear = new List<string>();
            keysToClear.AddRange(GetKeys());
            foreach (var key in keysToClear)
            {
                ClearProperty(key);
            }
        }
        /// <summary>
        /// Create an iterator over all properties beginning with a common prefix.
        /// </summary>
        public IEnumerable<string> GetKeys(string prefix)
        {
            return GetKeys().Where(delegate (string key)
            {
                // A key matches when it equals the prefix or starts with prefix plus a dot, so the
                // prefix "a" matches "a" and "a.b" but not "ab".
                return key.StartsWith(prefix + ".") || key.Equals(prefix);
            });
        }

        /* #################### Typed conversion methods implement  ################################## */
        /* --------------------------------------------------------- */
        /* ---------------- String type ----------------------------- */
        /* --------------------------------------------------------- */
        /// <summary>
        /// get String value by the given key;
        /// </summary>
        /// <param name="key">the key</param>
        /// <exception cref="NoSuchElementException">if no such value was found</exception>
        public string GetString(string key)
        {
            // Passing null as the default makes a null result mean the key is missing, which is
            // the only case where the error flag is checked.
            string sValue = GetString(key, null);
            if (sValue != null)
            {
                return sValue;
            }
            if (IsThrowErrorOnMissing)
            {
                throw new NoSuchElementException("[" + key + "] dosen't map to an existing object");
            }
            return null;
        }
        /// <summary>
        /// get String value by the given key with default value;
        /// </summary>
        /// <param name="key">the key</param>
        /// <param name="defaultValue"> the default value to return if the property dosen't exist;</param>
        public string GetString(string key, string defaultValue)
        {
            object value = ResolveContainerStore(key);
            if (value == null) return defaultValue;
            // Strings are returned as they are, and any other value is formatted with the
            // invariant culture so the text does not change with the current culture.
            if (value is String) return (string)value;
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }
        /// <summary>
        /// load value as string array;
        /// </summary>
        /// <param name="key"></param>
        public virtual string[] GetStringArray(string key)
        {
            object value = GetProperty(key);
            string[] a;
            if (value is String)
            {
                a = new string[] { (string)value };
            }
            else if (value is IList)
            {
                IList list = (IList)value;
                a = new string[list.Count];

                for (int i = 0; i <= a.GetUpperBound(0); i++)
                {
                    // This cast requires every element of the list to be a string; any other
                    // element type throws InvalidCastException, not ConversionException.
                    a[i] = (String)list[i];
                }
            }
            else if (value == null)
            {
                a = new string[0];
            }
            else
            {
                throw new ConversionException("[" + key + "] dosen't map to a String/List object");
            }

            return a;
        }

        /* --------------------------------------------------------- */
        /* ---------------- List type ----------------------------- */
        /* --------------------------------------------------------- */
        /// <summary>
        /// Get a list of objects associated with the given configuration key. 
        /// When the configuration contains the key but the associated value is not a list, a new list is created 
        /// and returned with the value associated to this key as sole element. When the value is a comma separated string, 
        /// then the string is split at the commas and a list with these values is returned.
        /// </summary>
        public virtual IList GetList(string key)
        {
            // Each call gets a new empty ArrayList as the default, so a missing key never throws
            // and callers never share the default list.
            return GetList(key, new ArrayList());
        }
        /// <summary>
        /// Get a list of objects associated with the given configuration key with default key; 
        /// When the configuration contains the key but the associated value is not a list, a new list is created 
        /// and returned with the value associated to this key as sole element. When the value is a comma separated string, 
        /// then the string is split at the commas and a list with these values is returned.
        /// </summary>
        public virtual IList GetList(string key, IList defaultValue)
        {
            object value = GetProperty(key);
            IList list;
            if (value == null)
            {
                // On a missing key the caller's own default list is returned, not a copy, so
                // changes to it by the caller reach the default object.
                list = defaultValue;
            }
            else if (value is String)
            {
                list = new ArrayList(1);
                list.Add((string)value);
            }
            else if (value is IList)
            {
                // A list value is copied into a new ArrayList, so a caller who changes the result
                // does not change the stored list.
                list = new ArrayList();
                IList resultList = (IList)value;
                foreach (object @object in resultList) list.Add(@object);
            }
            else
            {
                throw new ConversionException("[" + key + "] dosen't map to a List object");
            }
            return list;
        }
        /* --------------------------------------------------------- */
        /* ---------------- add operation ----------------------------- */
        /* --------------------------------------------------------- */
        /// <summary>
        /// Add a value on the key property.
        /// </summary>
        public virtual void AddProperty(string key, object value)
        {
            this.AddPropertyValues(key, value,
             this.IsDelimiterParsingDisblaed ? AbstractConfiguration.DISABLED_DELIMITER : this.ListDelimiter);
        }

        /* --------------------------------------------------------- */
        /* ---------------- Boolean  ----------------------------- */
        /* --------------------------------------------------------- */
        /// <summary>
        /// Get a boolean associated with the given configuration key.
        /// The strings {0, false} or {1, true} are considered as case insensitive boolean values;
        /// </summary>
        /// <exception cref="NoSuchElementException">if no such value was found</exception>
        /// <exception cref="ConversionException">if the value is not Boolean</exception>
        public bool GetBoolean(string key)
        {
            // The value is read here only to check that it exists; the overload below reads it a
            // second time, and its false default is never used because the value is already known
            // not to be null.
            object value = ResolveContainerStore(key);
            if (value == null)
            {
                throw new NoSuchElementException('\'' + key + "' doesn't map to an existing object");
            }
            return GetBoolean(key, false);
        }
        /// <summary>
        /// Get a boolean associated with the given configuration key.
        /// The strings {0, false} or {1, true} are considered as case insensitive boolean values;
        /// </summary>
        /// <param name="key">name of key</param>
        /// <param name="defaultValue">the default value if doen'Boolean exist;</param>
        /// <exception cref="ConversionException">if the value is not Boolean</exception>
        public bool GetBoolean(string key, bool defaultValue)
        {
            object value = ResolveContainerStore(key);
            if (value == null) return defaultValue;
            try
            {
                if (value is String)
                {
                    string s = value as string;
                    // Text is compared against "1"/"True" and "0"/"False" while ignoring case; any
                    // other text falls through to Convert.ToBoolean, and a failure there becomes a
                    // ConversionException.
                    foreach (string trueString in trueBoolStrings)
                    {
                        if (s.Equals(trueString, StringComparison.OrdinalIgnoreCase)) return true;
                    }
                    foreach (string falseString in falseBoolStrings)
                    {
                        if (s.Equals(falseString, StringComparison.OrdinalIgnoreCase)) return false;
                    }
                }
                return Convert.ToBoolean(value);
            }
            catch (Exception e)
            {
                throw new ConversionException('\'' + key + "' doesn't map to a boolean object", e);
            }
        }

        /// <summary>
        /// get a byte with th specific key
        /// </summary>
        public byte GetByte(string key)
        {
            return GetValue<byte>(key);
        }
        /// <summary>
        /// get byte with key and default value;
        /// </summary>
        public byte GetByte(string key, byte defaultValue)
        {
            return GetValue<byte>(key, defaultValue);
        }
        /// <summary>
        /// get the value with the specify type with the given key;
        /// </summary>
        public T GetValue<T>(string key) where T : struct
        {
            object value = ResolveContainerStore(key);
            if (value != null)
            {
                try
                {
                    // Enums are parsed by name or number while ignoring case, since
                    // Convert.ChangeType cannot make an enum from text.
                    if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), value.ToString(), true);
                    // Conversion uses the invariant culture, so "1.5" reads as one and a half on
                    // every machine; values outside the target range, such as 300 for a byte,
                    // throw and come back as ConversionException.
                    return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch (Exception e)
                {
                    throw new ConversionException('\'' + key + "' doesn't map to a " + typeof(T).Name + " object", e);
                }
            }
            else
            {
                throw new NoSuchElementException('\'' + key + "' doesn't map to an existing object");
            }
        }
        /// <summary>
        /// get the value with the specify type with the given key and default value;
        /// </summary>
        public T GetValue<T>(string key, T defaultValue) where T : struct
        {
            object value = ResolveContainerStore(key);
            // Only a missing value falls back to the default; a value that is present but cannot
            // be converted still throws.
            if (value == null) return defaultValue;
            try
            {
                if (typeof(T).IsEnum) return (T)Enum.Parse(typeof(T), value.ToString(), true);
                return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception e)
            {
                throw new ConversionException('\'' + key + "' doesn't map to a " + typeof(T).Name + " object", e);
            }
        }

        /// <summary>
        /// get a double property value with the given key;
        /// </summary>
        public double GetDouble(string key)
        {
            return GetValue<double>(key);
        }
        /// <summary>
        ///  get a double property value with the given key and default value;
        /// </summary>
        public double GetDouble(string key, double defaultValue)
        {
            return GetValue<double>(key, defaultValue);
        }

        /// <summary>
        /// get a float property value with the given key;
        /// </summary>
        public float GetFloat(string key)
        {
            return GetValue<float>(key);
        }
        /// <summary>
        ///  get a float property value with the given key and default value;
        /// </summary>
        public float GetFloat(string key, float defaultValue)
        {
            return GetValue<float>(key, defaultValue);
        }

        /// <summary>
        /// get a int property value with the given key;
        /// </summary>
        public int GetInt(string key)
        {
            return GetValue<int>(key);
        }
        /// <summary>
        ///  get a int property value with the given key and default value;
        /// </summary>
        public int GetInt(string key, int defaultValue)
        {
            return GetValue<int>(key, defaultValue);
        }

        /// <summary>
        /// get a long property value with the given key;
        /// </summary>
        public long GetLong(string key)
        {
            return GetValue<long>(key);
        }
        /// <summary>
        ///  get a long property value with the given key and default value;
        /// </summary>
        public long GetLong(string key, long defaultValue)
        {
            return GetValue<long>(key, defaultValue);
        }

        /// <summary>
        /// get a short property value with the given key;
        /// </summary>
        public short GetShort(string key)
        {
            return GetValue<short>(key);
        }
        /// <summary>
        ///  get a short property value with the given key and default value;
        /// </summary>
        public short GetShort(string key, short defaultValue)
        {
            return GetValue<short>(key, defaultValue);
        }

        /// <summary>
        /// get a decimal property value with the given key;
        /// </summary>
        public decimal GetDecimal(string key)
        {
            return GetValue<decimal>(key);
        }
        /// <summary>
        ///  get a decimal property value with the given key and default value;
        /// </summary>
        public decimal GetDecimal(string key, decimal defaultValue)
        {
            return GetValue<decimal>(key, defaultValue);
        }


        #endregion

        /// <summary>
        /// copy the given configuration instance.
        /// </summary>
        public void Copy(IConfiguration configuration)
        {
            if (configuration != null)
            {
                // Each key is cleared and its value added with splitting turned off, so values
                // from the source replace local ones and are not split again; a list becomes one
                // stored value per element.
                foreach (var key in configuration.GetKeys())
                {
                    object value = configuration.GetProperty(key);
                    ClearProperty(key);
                    AddPropertyValues(key, value, AbstractConfiguration.DISABLED_DELIMITER);
                }
            }
        }
    }
}
