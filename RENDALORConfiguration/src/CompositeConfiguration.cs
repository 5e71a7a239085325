using System.Globalization;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// their is a in memory configuration, to avoid clearly.
    /// </summary>
    public class CompositeConfiguration : AbstractConfiguration, ICloneable
    {
        /// <summary>
        /// The order of this list is the lookup priority: the first configuration that contains a
        /// key wins, and the in-memory configuration is kept at the end.
        /// </summary>
        private List<IConfiguration> configList = new List<IConfiguration>();

        private IConfiguration imMemoryConfiguration;
        /// <summary>
        /// Create an empty CompositeConfiguration object, to which other
        /// Configuration objects can be added.
        /// </summary>
        public CompositeConfiguration()
        {
            // Clear sets up the in-memory configuration, so a new instance always has one and
            // starts with exactly one entry in the list.
            this.Clear();
        }
        /// <summary>
        /// Create an empty CompositeConfiguration object, to which other
        /// Configuration objects can be added.
        /// </summary>
        public CompositeConfiguration(IConfiguration inMemoryConfiguration)
        {
            this.configList.Clear();
            this.imMemoryConfiguration = inMemoryConfiguration;
            // In this constructor the in-memory configuration goes in first; configurations passed
            // in later are placed after it, while AddConfiguration puts its own additions in front
            // of it.
            this.configList.Add(inMemoryConfiguration);
        }
        /// <summary>
        /// Create a Composite Configuration object with an ordered set of configuration object;
        /// </summary>
        public CompositeConfiguration(IList<IConfiguration> configurations)
            : this(new BaseConfiguration(), configurations)
        {
        }

        /// <summary>
        /// Create a Composite Configuration object with an ordered set of configuration object;
        /// </summary>
        public CompositeConfiguration(IConfiguration inMemoryConfiguration, IList<IConfiguration> configurations)
            : this(inMemoryConfiguration)
        {
            if (configurations != null)
            {
                this.configList.AddRange(configurations);
            }
        }

        /// <summary>
        /// gets the in memory configuration.
        /// </summary>
        public IConfiguration InMemoryConfiguration { get { return imMemoryConfiguration; } }
        /// <summary>
        /// Gets/Sets a list delimiter
        /// Return the current delimiter used by this configuration. The default value
        /// is &quot;,&quot;.
        /// </summary>
        public override char ListDelimiter
        {
            get
            {
                return base.ListDelimiter;
            }
            set
            {
                ((BaseConfiguration)this.imMemoryConfiguration).ListDelimiter = value;
                base.ListDelimiter = value;
            }
        }
        /// <summary>
        /// gets/sets whether delimiter parsing is disabled;
        /// </summary>
        public override bool IsDelimiterParsingDisblaed
        {
            get
            {
                return base.IsDelimiterParsingDisblaed;
            }
            set
            {
                ((BaseConfiguration)this.imMemoryConfiguration).IsDelimiterParsingDisblaed = value;
                base.IsDelimiterParsingDisblaed = value;
            }
        }

        /// <summary>
        /// Get the configuration at the specified index.
        /// </summary>
        public IConfiguration GetConfiguration(int index)
        {
            return this.configList[index];
        }
        /// <summary>
        /// add a configuration to the composite;
        /// </summary>
        public void AddConfiguration(IConfiguration config)
        {
            if (!this.configList.Contains(config))
            {
                // Inserting at the position of the in-memory configuration puts the new entry just
                // ahead of it, so added sources take priority over values set at run time. For [A,
                // mem], adding B gives [A, B, mem].
                this.configList.Insert(this.configList.IndexOf(this.imMemoryConfiguration), config);

                if (config is AbstractConfiguration)
                {
                    ((AbstractConfiguration)config).IsThrowErrorOnMissing = this.IsThrowErrorOnMissing;
                }
            }
        }
        /// <summary>
        /// remove a configuration from the composite;
        /// </summary>
        public void RemoveConfiguration(IConfiguration config)
        {
            // The in-memory configuration can never be removed, since property additions depend on
            // it.
            if (!config.Equals(this.imMemoryConfiguration))
            {
                this.configList.Remove(config);
            }
        }
        /// <summary>
        /// The number of configurations inside this configuration.
        /// </summary>
        public int NumberOfConfigurations { get { return this.configList.Count; } }
        /// <summary>
        /// Clear all values currently held within the inner in memory configuration.
        /// </summary>
        public new void Clear()
        {
            // Every source is dropped, not only the in-memory values, and a new in-memory
            // configuration takes the current settings.
            configList.Clear();
            BaseConfiguration imConfig = new BaseConfiguration();
            imConfig.IsThrowErrorOnMissing = this.IsThrowErrorOnMissing;
            imConfig.ListDelimiter = this.ListDelimiter;
            imConfig.IsDelimiterParsingDisblaed = this.IsDelimiterParsingDisblaed;

            this.imMemoryConfiguration = imConfig;
            this.configList.Add(this.imMemoryConfiguration);
        }



        /// <summary>
        /// Add a property to configuration, Directly add the value to store;
        /// </summary>
        protected override void AddPropertyDirect(string key, object value)
        {
            // Writes always go to the in-memory configuration, and that configuration applies its
            // own delimiter setting when it adds the value.
            this.imMemoryConfiguration.AddProperty(key, value);
        }
        /// <summary>
        /// clear the property value from store;
        /// </summary>
        /// <param name="key">key</param>
        protected override void ClearPropertyDirect(string key)
        {
            // The key is removed from every source, so a value from a lower source does not show
            // through after a clear.
            foreach (var config in this.configList)
            {
                config.ClearProperty(key);
            }
        }
        /// <summary>
        /// Whether this <c>Configuration</c> is empty.
        /// </summary>
        public override bool IsEmpty()
        {
            foreach (var config in this.configList)
            {
                if (!config.IsEmpty()) return false;
            }
            return true;
        }
        /// <summary>
        /// Check whether the specified key is contained in any of the configurations
        /// inside this configuration.
        /// </summary>
        public override bool ContainsKey(string key)
        {
            foreach (var config in this.configList)
            {
                if (config.ContainsKey(key))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Get the value of a particular property.
        /// </summary>
        public override object GetProperty(string key)
        {
            IConfiguration firstMatchingConfiguration = null;

            // find the first configuration that includes this key
            foreach (var config in this.configList)
            {
                // The match is decided by ContainsKey, not by a non-null value, so a source
                // holding the key hides the sources after it.
                if (config.ContainsKey(key))
                {
                    firstMatchingConfiguration = config;
                    break;
                }
            }

            if (firstMatchingConfiguration != null)
            {
                return firstMatchingConfiguration.GetProperty(key);
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets all the keys from all of the configurations within this configuration.
        /// All duplicated keys will be removed.
        /// </summary>
        public override IEnumerable<string> GetKeys()
        {
            
            List<string> result = new List<string>();
            foreach (var config in this.configList)
            {
                foreach (var key in config.GetKeys())
                {
                    // Duplicates are found with List.Contains, which costs time in proportion to
                    // the list for each key; the first-seen order across sources is kept.
                    if (!result.Contains(key))
                    {
                        result.Add(key);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets the list of the keys represented in the configuration that
        /// begin with the specified prefix.All duplicated keys will be removed.
        /// </summary>
        public new IEnumerable<string> GetKeys(string key)
        {
            IList<string> list = new List<string>();

            foreach (var config in this.configList)
            {
                foreach (var k in config.GetKeys(key))
                {
                    if (!list.Contains(k))
                    {
                        list.Add(k);
                    }
                }
            }

            return list;
        }
        // Typed Getter methods:all can be list :( ---------------------------

        /// <summary>
        /// Get a list of objects associated with the given configuration key with default key; 
        /// </summary>
        public override IList GetList(string key, IList defaultValue)
        {
            IList list = new ArrayList();

            foreach (var config in this.configList)
            {
                // we don't want to combine all of the values, as the first value should override ones that are added
                // later.  For example, in a cascading configuration we should return the user property but after that
                // look at the system settings.  The in memory configuration should be a special case.
                if (config != InMemoryConfiguration && config.ContainsKey(key))
                {
                    AppendListProperty(list, config, key);
                    break;
                }
            }

            // then the in memory configuration
            AppendListProperty(list, InMemoryConfiguration, key);

            // if nothing was found, return the default value
            if (list.Count == 0)
            {
                // An empty result, whether the key is missing or every value is an empty list,
                // returns the caller's default object itself.
                return defaultValue;
            }

            return list;
        }
        private static void AppendListProperty(IList dest, IConfiguration config, string key)
        {
            object value = config.GetProperty(key);

            // add value(s)
            if (value != null)
            {
                if (value is IList)
                {
                    IList tmp = (IList)value;
                    foreach (object item in tmp)
                    {
                        dest.Add(item);
                    }
                }
                else
                {
                    dest.Add(value);
                }
            }
        }
        /// <summary>
        /// load value as string array;
        /// </summary>
        /// <param name="key"></param>
        public override string[] GetStringArray(string key)
        {
            IList list = this.GetList(key);
            string[] tokens = new string[list.Count];

            for (int i = 0; i < tokens.Length; i++)
            {
                // Each element is turned into text with the invariant culture, so, unlike the base
                // version, lists with values that are not strings do not throw.
                tokens[i] = Convert.ToString(list[i], CultureInfo.InvariantCulture);
            }

            return tokens;
        }


        /// <summary>
        /// clone the properties;
        /// </summary>
        public new object Clone()
        {
            try
            {
                CompositeConfiguration cc = (CompositeConfiguration)base.Clone();
                // The new list and the cloned in-memory configuration replace the references
                // shared by the shallow copy, so changes to the clone do not reach this instance.
                cc.configList = new List<IConfiguration>();
                cc.imMemoryConfiguration = (BaseConfiguration)ConfigurationUtils.Clone(this.InMemoryConfiguration);
                cc.configList.Add(cc.InMemoryConfiguration);
                foreach (var config in this.configList)
                {
                    if (config != this.InMemoryConfiguration)
                    {
                        // AddConfiguration inserts each clone in front of the in-memory
                        // configuration, in the same order as the source list.
                        cc.AddConfiguration((IConfiguration)ConfigurationUtils.Clone(config));
                    }
                }
                return cc;
            }
            catch (CloneNotSupportedException e)
            {
                // A source that cannot be cloned ends the whole clone with
                // ConfigurationRuntimeException.
                throw new ConfigurationRuntimeException(e);
            }
        }

    }
}
