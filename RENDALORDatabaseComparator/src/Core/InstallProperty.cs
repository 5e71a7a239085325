namespace RENDALOR.Database.Comparator.Core
{
    /// <summary>
    /// A key and value pair used during installation.
    /// </summary>
    public class InstallProperty
    {
        private string m_key;
        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>The key.</value>
        public string Key
        {
            get { return m_key; }
            set { m_key = value; }
        }

        private string m_value;
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        public string Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallProperty"/> class.
        /// </summary>
        public InstallProperty()
        {
            Key = string.Empty;
            Value = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallProperty"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        public InstallProperty(string value)
        {
            // Key is left null here, unlike in the other constructors.
            // GlobalInstallProperties.SetProperty overwrites Key anyway.
            Value = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallProperty"/> class.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public InstallProperty(string key, string value)
        {
            Key = key;
            Value = value;
        }
    }
}
