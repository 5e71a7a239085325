/*
 * Broadcasts every IFormatter call to a list of child formatters, so several output formats can be
 * built from one pass over the same document structure. Children are called in the order they were
 * added, and with none registered each call does nothing.
 */
using System.Collections.Generic;

namespace RENDALOR.Common.Messaging
{
    public class CompositeFormatter : IFormatter
    {
        /// <summary>
        /// Duplicates are allowed: a formatter added twice receives each call twice, and
        /// RemoveFormatter takes out only its first occurrence.
        /// </summary>
        private List<IFormatter> m_formatters = new List<IFormatter>();

        public void AddFormatter(IFormatter formatter)
        {
            this.m_formatters.Add(formatter);
        }

        public void RemoveFormatter(IFormatter formatter)
        {
            this.m_formatters.Remove(formatter);
        }

        public string MimeType
        {
            get { return string.Empty; }
        }

        public void Reset()
        {
            this.m_formatters.ForEach(o => o.Reset());
        }

        public void StartDocument()
        {
            this.m_formatters.ForEach(o => o.StartDocument());
        }

        public void EndDocument()
        {
            this.m_formatters.ForEach(o => o.EndDocument());
        }

        public void StartSection(string sectionName)
        {
            this.m_formatters.ForEach(o => o.StartSection(sectionName));
        }

        public void EndSection(string sectionName)
        {
            this.m_formatters.ForEach(o => o.EndSection(sectionName));
        }
    }
}
