using System.Collections.Generic;
using System;
namespace RENDALOR.Configuration
{
    /// <summary>
    /// store values for configuration;
    /// </summary>
    [Serializable]
    public class ConfigStore : Dictionary<string,object>, ICloneable
    {
        /// <summary>
        /// clone this instance very shallow.
        /// </summary>
        public object Clone()
        {
            ConfigStore store = new ConfigStore();
            foreach (KeyValuePair<string, Object> entry in this)
            {
                // Values are copied by reference, so a stored list is shared between the original
                // and the copy, and adding to it through one changes both.
                store.Add(entry.Key,entry.Value);
            }
            return store;
        }
    }
}
