/*
 * Holds the lookup SQL and the list of key field names. FixedData compares these names, ignoring
 * case, against record field names to flag key fields.
 */
using System.Collections.Generic;

namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class Lookup
    {
        private string m_sql = string.Empty;
        private List<string> keys = new List<string>();
        public string Sql
        {
            get { return m_sql; }
            set { m_sql = value; }
        }
        public void AddKey(string key)
        {
            keys.Add(key);
        }

        public IEnumerable<string> Keys
        {
            get
            {
                return keys;
            }
        }
        
    }
}
