using System;
using RENDALOR.Common.Messaging;

namespace Workforce.LorlaTor.Services.Rosters.Formatter
{
    /// <summary>
    /// Writes an employee's roster as text of one MIME type: the document, a section a roster
    /// (its name the heading) and a line a shift; Write adds the text to the document to send.
    /// </summary>
    public interface IFormatter : RENDALOR.Common.Messaging.IFormatter
    {
        void AddShift(DateTime start, DateTime end, string area, decimal hours);

        void Write(TransportDocument document);
    }

    /// <summary>
    /// The text of one formatter, built in a buffer that Reset empties.
    /// </summary>
    public abstract class TextFormatter : IFormatter
    {
        protected readonly System.Text.StringBuilder Text = new System.Text.StringBuilder();

        public abstract string MimeType { get; }

        public void Reset()
        {
            Text.Clear();
        }

        public virtual void StartDocument()
        {
        }

        public virtual void EndDocument()
        {
        }

        public abstract void StartSection(string sectionName);

        public virtual void EndSection(string sectionName)
        {
        }

        public abstract void AddShift(DateTime start, DateTime end, string area, decimal hours);

        public void Write(TransportDocument document)
        {
            document.AddFormattedText(Text.ToString(), MimeType);
        }
    }
}
