/*
 * Fans one sequence of formatter calls out to several formatters, so a single roster pass can
 * build, for example, both a plain-text and an HTML version. Callers add the formatters first,
 * then drive the usual Reset, StartDocument, section, shift, EndDocument and Write calls. Each
 * call reaches the formatters in the order they were added.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Common.Messaging;

namespace Workforce.LorlaTor.Services.Rosters.Formatter
{
    /// <summary>
    /// Passes every call to each added formatter in turn, so one document holds each one's text.
    /// </summary>
    public class CompositeFormatter : IFormatter
    {
        private readonly List<IFormatter> formatters = new List<IFormatter>();

        public void AddFormatter(IFormatter formatter)
        {
            formatters.Add(formatter);
        }

        public string MimeType
        {
            // Empty because the composite has no single type of its own; each added formatter
            // keeps its own type.
            get { return string.Empty; }
        }

        public void Reset() { formatters.ForEach(o => o.Reset()); }
        public void StartDocument() { formatters.ForEach(o => o.StartDocument()); }
        public void EndDocument() { formatters.ForEach(o => o.EndDocument()); }
        public void StartSection(string sectionName) { formatters.ForEach(o => o.StartSection(sectionName)); }
        public void EndSection(string sectionName) { formatters.ForEach(o => o.EndSection(sectionName)); }
        public void AddShift(DateTime start, DateTime end, string area, decimal hours) { formatters.ForEach(o => o.AddShift(start, end, area, hours)); }
        public void Write(TransportDocument document) { formatters.ForEach(o => o.Write(document)); }
    }
}
