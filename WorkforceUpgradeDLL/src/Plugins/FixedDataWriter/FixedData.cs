/*
 * Collects everything read from one fixed data file: the lookup definition, the insert and update
 * SQL, and the records. Records are checked against the lookup keys only at the moment they are
 * added, so the lookup must be set first. Replacing Lookup afterwards does not re-flag records
 * already held.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace WorkforceUpgrade.DLL.Plugins.FixedDataWriter
{
    public class FixedData
    {
        private Lookup m_lookup = new Lookup();
        private CustomSql m_insertSql = new CustomSql();
        private CustomSql m_updateSql = new CustomSql();
        private List<Record> m_records = new List<Record>();
        public Lookup Lookup
        {
            get { return m_lookup; }
            set { m_lookup = value; }
        }

        public IEnumerable<Record> Records
        {
            get { return m_records; }
        }

        public CustomSql Insert
        {
            get { return m_insertSql; }
            set { m_insertSql = value; }
        }

        public CustomSql Update
        {
            get { return m_updateSql; }
            set { m_updateSql = value; }
        }

        public void AddRange(IEnumerable<Record> records)
        {
            foreach (Record record in records)
            {
                AddRecord(record);
            }
        }

        /// <summary>
        /// A field whose name matches any key, ignoring case (for example "ID" against key "id"),
        /// gets IsKey set; IsKey is never cleared here.
        /// </summary>
        public Record AddRecord(Record record)
        {
            m_records.Add(record);
            var keys = m_lookup.Keys;
            foreach (var field in record.Fields)
            {
                if (keys.Any(o => o.Equals(field.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    field.IsKey = true;
                }
            }
            return record;
        }
    }
}
