using System.Collections.Generic;

namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// Holds the install properties shared by the whole installation.
    /// </summary>
    public class GlobalInstallProperties
    {
        /// <summary>
        /// Instance() creates the singleton without locking, so two threads calling it first at the
        /// same moment could each build their own copy.
        /// </summary>
        private static GlobalInstallProperties instance = null;
        private Dictionary<string, InstallProperty> m_properties;
        private object syncLock;

        private GlobalInstallProperties()
        {
            m_properties = new Dictionary<string, InstallProperty>();
            syncLock = new object();
        }

        /// <summary>
        /// Instances this instance.
        /// </summary>
        /// <returns></returns>
        public static GlobalInstallProperties Instance()
        {
            if (instance == null)
                instance = new GlobalInstallProperties();
            return instance;
        }

        /// <summary>
        /// Properties the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public InstallProperty Property(string key)
        {
            // An unknown key throws KeyNotFoundException. Reads do not take syncLock.
            return m_properties[key];
        }

        /// <summary>
        /// Sets the property.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public void SetProperty(string key, InstallProperty value)
        {
            System.Threading.Monitor.Enter(syncLock);
            try
            {
                // The stored object's Key is overwritten to match the dictionary key, which
                // changes the caller's instance too. Setting an existing key replaces its entry. A
                // null value throws.
                value.Key = key;
                m_properties[key] = value;
            } finally
            {
                System.Threading.Monitor.Exit(syncLock);
            }
        }
    }
}
