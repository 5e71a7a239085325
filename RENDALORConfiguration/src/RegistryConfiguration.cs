/*
 * Keeps each property as a named value under the subkey path of root. Every call opens that key,
 * uses it and disposes it, so nothing is cached between calls. When the subkey is missing, reads
 * behave as if it were empty and writes create it.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace RENDALOR.Configuration
{
    /// <summary>
    /// Configuration stored as the values of one registry key (a view's size, position and grid settings).
    /// </summary>
    public class RegistryConfiguration : AbstractConfiguration
    {
        private readonly RegistryKey root;
        private readonly string path;

        public RegistryConfiguration(RegistryKey root, string path)
        {
            this.root = root;
            this.path = path;
            IsDelimiterParsingDisblaed = true;
        }

        protected override void AddPropertyDirect(string key, object value)
        {
            // CreateSubKey opens the path for writing and creates it first if it is missing, so
            // the first write needs no setup.
            using (RegistryKey store = root.CreateSubKey(path))
            {
                // Bools and enums are stored as their text, for example true becomes "True". Every
                // other value goes to SetValue unchanged.
                store.SetValue(key, value is bool || value is System.Enum ? value.ToString() : value);
            }
        }

        protected override void ClearPropertyDirect(string key)
        {
            using (RegistryKey store = root.OpenSubKey(path, true))
            {
                if (store != null)
                {
                    // The false argument makes a missing value a no-op instead of an error.
                    store.DeleteValue(key, false);
                }
            }
        }

        public override bool IsEmpty()
        {
            return new List<string>(GetKeys()).Count == 0;
        }

        public override bool ContainsKey(string key)
        {
            // A key counts as present only when its value reads as non-null.
            return GetProperty(key) != null;
        }

        public override object GetProperty(string key)
        {
            using (RegistryKey store = root.OpenSubKey(path))
            {
                return store == null ? null : store.GetValue(key);
            }
        }

        public override IEnumerable<string> GetKeys()
        {
            using (RegistryKey store = root.OpenSubKey(path))
            {
                // The names are read before the key is disposed; a missing subkey gives an empty
                // array.
                return store == null ? new string[0] : store.GetValueNames();
            }
        }
    }
}
