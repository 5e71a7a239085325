using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// Basic configuration.
    /// </summary>
    public class BaseConfiguration : AbstractConfiguration, ICloneable
    {
        private ConfigStore store = new ConfigStore();
        /// <summary>
        /// clone this instance;
        /// </summary>
        public new object Clone()
        {
            // The base copy shares the store, so the store is cloned afterwards to keep the two
            // instances apart; ConfigStore.Clone copies only the entries, so the value objects are
            // still shared.
            BaseConfiguration cfg = (BaseConfiguration)base.Clone();
            cfg.store = (ConfigStore)ConfigurationUtils.Clone(store);
            return cfg;
        }
        /// <summary>
        /// Add a property to configuration, Directly add the value to store;
        /// </summary>
        protected override void AddPropertyDirect(string key, object value)
        {
            object previous = GetProperty(key);

            if (previous == null)
            {
                // The first value for a key is stored as it is; a list is only created once a
                // second value arrives.
                store[key] = value;
            }
            else if (previous is IList)
            {
                // safe to case as we have exclusive access to "this" instance
                IList collection = (IList)previous;
                // An existing list is changed in place, which includes a list object that the
                // caller passed in and that was stored as it is.
                collection.Add(value);
            }
            else
            {
                // the previous value is a single object;
                // store it in a new list and add both the previous value and the new one;
                IList list = new ArrayList();
                list.Add(previous);
                list.Add(value);
                store[key] = list;
            }
        }
        /// <summary>
        /// remove the key from store;
        /// </summary>
        /// <param name="key">key</param>
        protected override void ClearPropertyDirect(string key)
        {
            if (ContainsKey(key))
                store.Remove(key);
        }
        /// <summary>
        /// clear store;
        /// </summary>
        public void Clear()
        {
            // This hides the base Clear and empties the store directly; a call through an
            // AbstractConfiguration reference runs the base version, which clears key by key
            // instead.
            store.Clear();
        }

        /// <summary>
        /// whether store is a empty set;
        /// </summary>
        public override bool IsEmpty()
        {
            // Checking the count of values is the same as checking the count of keys, since a
            // dictionary keeps one value per key.
            return store.Values.Count == 0;
        }
        /// <summary>
        /// Check if the configuration contains the key in the store;
        /// </summary>
        public override bool ContainsKey(string key)
        {
            return store.ContainsKey(key);
        }
        /// <summary>
        /// Get a property value from the store.
        /// </summary>
        public override object GetProperty(string key)
        {
            if (this.ContainsKey(key))
            {
                return store[key];
            }
            return null;
        }
        /// <summary>
        /// Get the list of the keys contained in the store.
        /// </summary>
        public override IEnumerable<string> GetKeys()
        {
            return store.Keys;
        }
    }
}
