/*
 * A string-keyed store of report parameter values. Setting a key inserts it or overwrites it.
 * Reads return null, a caller default or default(T) when the key is absent. The typed reads
 * convert the stored object with the invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ReportModel {
    public class ReportParameters {
        private Dictionary<string, object> m_parameters = new Dictionary<string, object>();
        public void Clear() {
            m_parameters.Clear();
        }

        // sets report default parameters and value of report parameter
        public void SetParameter(string key, object value) {
            // check for key, if preset, override otherwise insert new value
            if (!m_parameters.ContainsKey(key)) {
                // This branch and the one below have the same effect as the dictionary indexer:
                // insert when the key is new, replace when it is not.
                m_parameters.Add(key, value);
            } else {
                m_parameters[key] = value;
            }
        }
        // clears report parameters value
        public void ClearParameter(string key) {
            // A missing key is ignored instead of being treated as an error.
            if (m_parameters.ContainsKey(key)) {
                m_parameters.Remove(key);
            }
        }
        // returns indicator if parameter is preset
        public bool IsDefined(string key) {
            return m_parameters.ContainsKey(key);
        }
        // attempts to retrieve default value
        public object GetObject(string key) {
            if (m_parameters.ContainsKey(key)) {
                return m_parameters[key];
            }
            return null;
        }

        /// <summary>
        /// The default is used only when the key is absent. A key stored with a null value returns
        /// null.
        /// </summary>
        public object GetObject(string key, object defaultValue) {
            if (m_parameters.ContainsKey(key)) {
                return m_parameters[key];
            } else {
                return defaultValue;
            }
        }
        
        public T GetValue<T>(string key) where T : struct {
            if (m_parameters.ContainsKey(key)) {
                // Converts with the invariant culture, so a stored string "1.5" becomes 1.5 for
                // double under any UI culture. An unparsable string throws FormatException, and a
                // stored null throws InvalidCastException for these value types.
                return (T)Convert.ChangeType(m_parameters[key], typeof(T), CultureInfo.InvariantCulture);
            }
            // A missing key gives default(T), for example 0 for int or false for bool.
            return default(T);
        }

        public T GetValue<T>(string key, T defaultValue) where T : struct {
            // The caller's default covers only a missing key. A conversion failure still throws
            // from GetValue.
            if (!IsDefined(key)) return defaultValue;
            return GetValue<T>(key);
        }
    }

}
