/*
 * Immutable pairing of a piece of rendered text with the MIME type it was rendered as;
 * TransportDocument creates a new one for each stored entry it hands out.
 */
namespace RENDALOR.Common.Messaging
{
    public class FormattedText
    {
        public FormattedText(string text, string mimeType)
        {
            this.Text = text;
            this.MimeType = mimeType;
        }

        public string Text
        {
            get;
            private set;
        }

        public string MimeType
        {
            get;
            private set;
        }
    }
}
