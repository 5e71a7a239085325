/*
 * Stores rendered text keyed by MIME type, one entry per type, for the transports to read back.
 * Keys compare case-sensitively, so text/HTML and text/html are separate entries.
 */
using System.Collections.Generic;

namespace RENDALOR.Common.Messaging
{
    public class TransportDocument
    {
        private Dictionary<string, string> exportData = new Dictionary<string, string>();

        /// <summary>
        /// Adding a type that already exists replaces its text.
        /// </summary>
        public void AddFormattedText(string text, string mimeType)
        {
            if (exportData.ContainsKey(mimeType) == false)
            {
                exportData.Add(mimeType, text);
            }
            else
            {
                exportData[mimeType] = text;
            }
        }

        /// <summary>
        /// Returns null for an unknown type, and a new FormattedText on each call.
        /// </summary>
        public FormattedText RetrieveFormattedText(string mimeType)
        {
            if (exportData.ContainsKey(mimeType))
            {
                return new FormattedText(exportData[mimeType], mimeType);
            }

            return null;
        }

        public void Clear()
        {
            exportData.Clear();
        }

        public IEnumerable<FormattedText> FormattedText
        {
            get
            {
                // The list is a snapshot, so later adds do not disturb a caller enumerating it;
                // its order is the dictionary's and is not defined.
                List<FormattedText> l = new List<FormattedText>();
                foreach (KeyValuePair<string, string> p in this.exportData)
                {
                    l.Add(new FormattedText(p.Value, p.Key));
                }

                return l;
            }
        }
    }
}
