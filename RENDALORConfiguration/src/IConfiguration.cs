/*
 * Declares a key/value property store with typed reads. Each typed read comes as a pair: one takes
 * only the key and one also takes a defaultValue.
 */
using System.Collections.Generic;

namespace RENDALOR.Configuration
{
    /// <summary>
    /// The main configuration interface: typed access to a set of key/value properties.
    /// </summary>
    public interface IConfiguration
    {
        void AddProperty(string key, object value);
        void SetProperty(string key, object value);
        void ClearProperty(string key);
        void Clear();
        bool IsEmpty();
        bool ContainsKey(string key);
        object GetProperty(string key);
        IEnumerable<string> GetKeys();
        /// <summary>
        /// SubsetConfiguration lists its own keys by calling this on its parent with its prefix. It
        /// strips the prefix from every key returned, so an implementation must return only keys
        /// that begin with it.
        /// </summary>
        IEnumerable<string> GetKeys(string prefix);
        string GetString(string key);
        string GetString(string key, string defaultValue);
        bool GetBoolean(string key);
        bool GetBoolean(string key, bool defaultValue);
        int GetInt(string key);
        int GetInt(string key, int defaultValue);
        decimal GetDecimal(string key);
        decimal GetDecimal(string key, decimal defaultValue);
        /// <summary>
        /// The struct constraint limits T to value types, so these reads never return null.
        /// </summary>
        T GetValue<T>(string key) where T : struct;
        T GetValue<T>(string key, T defaultValue) where T : struct;
    }
}
