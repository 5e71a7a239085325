/*
 * Adds plain-text and HTML bodies to a MailMessage as alternate views. Both public methods pass
 * their media type to AddBody, so calling both gives a multipart message with one part of each.
 */
using System.Net.Mail;
using System.Net.Mime;
using System.Text;

namespace RENDALOR.Common.Extensions
{
    /// <summary>
    /// Adds the alternate bodies of a multipart email.
    /// </summary>
    public static class MailMessageExtensions
    {
        public static void AddPlaintextBody(this MailMessage message, string body, Encoding encoding)
        {
            AddBody(message, body, encoding, MediaTypeNames.Text.Plain);
        }

        public static void AddHtmlBody(this MailMessage message, string body, Encoding encoding)
        {
            AddBody(message, body, encoding, MediaTypeNames.Text.Html);
        }

        private static void AddBody(MailMessage message, string body, Encoding encoding, string mediaType)
        {
            AlternateView view = AlternateView.CreateAlternateViewFromString(body, encoding, mediaType);
            // Quoted-printable leaves mostly-ASCII text readable in the raw message and still
            // carries any other character the encoding produces.
            view.TransferEncoding = TransferEncoding.QuotedPrintable;
            // Views are kept in the order they are added. Under multipart/alternative, readers
            // prefer the last part, so add the plain text before the HTML.
            message.AlternateViews.Add(view);
        }
    }
}
