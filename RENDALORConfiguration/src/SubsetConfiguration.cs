/*
 * Presents the parent's properties under one prefix as a configuration of its own. Every read and
 * write maps the short key to the full parent key and forwards the call, so no state is held here
 * beyond prefix and delimiter.
 */
using System.Collections.Generic;
using System.Linq;

namespace RENDALOR.Configuration
{
    /// <summary>
    /// A view on the properties of a parent configuration whose keys start with a prefix;
    /// its own keys are the parent's keys without the prefix and the delimiter.
    /// </summary>
    public class SubsetConfiguration : AbstractConfiguration
    {
        private readonly IConfiguration parent;
        private readonly string prefix;
        private readonly string delimiter;

        public SubsetConfiguration(IConfiguration parent, string prefix, string delimiter)
        {
            this.parent = parent;
            this.prefix = prefix;
            this.delimiter = delimiter;
        }

        private string GetParentKey(string key)
        {
            // Example: prefix "Grid", delimiter "." and key "Width" give "Grid.Width". A null or
            // empty key maps to "Grid" itself, the prefix's own value.
            return string.IsNullOrEmpty(key) ? prefix : prefix + delimiter + key;
        }

        private string GetChildKey(string key)
        {
            // Reverses GetParentKey. "Grid.Width" loses 4 + 1 characters and becomes "Width",
            // while a key exactly as long as the prefix becomes the empty key.
            return key.Length == prefix.Length ? string.Empty : key.Substring(prefix.Length + delimiter.Length);
        }

        protected override void AddPropertyDirect(string key, object value)
        {
            parent.AddProperty(GetParentKey(key), value);
        }

        protected override void ClearPropertyDirect(string key)
        {
            parent.ClearProperty(GetParentKey(key));
        }

        public override bool IsEmpty()
        {
            return !GetKeys().Any();
        }

        public override bool ContainsKey(string key)
        {
            return parent.ContainsKey(GetParentKey(key));
        }

        public override object GetProperty(string key)
        {
            return parent.GetProperty(GetParentKey(key));
        }

        public override IEnumerable<string> GetKeys()
        {
            // ToList makes a snapshot, so later changes to the parent do not alter a list already
            // returned.
            return parent.GetKeys(prefix).Select(GetChildKey).ToList();
        }
    }
}
