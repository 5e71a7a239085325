/*
 * Holds the SQL file lists read from the external-file XML in insertion order. List(i) returns the
 * list at that position and throws for an index outside 0 to Count-1.
 */
using System.Collections.ObjectModel;
using RENDALOR.Database.Comparator.Core;
using System.Linq;

namespace RENDALOR.Database.Comparator.Plugins
{
    public class ExternalFiles
    {
        private Collection<SQLFileList> m_list;
        public ExternalFiles()
        {
            m_list = new Collection<SQLFileList>();
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public void AddList(SQLFileList list)
        {
            m_list.Add(list);
        }

        public SQLFileList List(int index)
        {
            return m_list.ElementAt(index);
        }
    }
}
