/*
 * Sends a TransportDocument as one email: its text/plain, text/html and text/ics entries become
 * the plain body, an optional HTML alternative and an optional calendar.ics attachment. The
 * constructors fix the sender, reply-to and display name and build a single SmtpClient that every
 * Send reuses; each Send then builds a new MailMessage from the argument's ToAddress and Subject.
 * Send failures are logged and rethrown to the caller.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using System.Text;
using RENDALOR.Common.Extensions;
using log4net;
using System.IO;
using System.Net.Mime;

namespace RENDALOR.Common.Messaging.Transport
{
    public class SmtpTransport : ITransport<SmtpTransportArgument>
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SmtpTransport));
        
        private SmtpClient m_smtp;
        private string m_fromAddress;
        private string m_replyTo;
        private string m_displayName;

        /// <summary>
        /// Passing an empty display name lets the main constructor fall back to the reply-to or
        /// from address.
        /// </summary>
        public SmtpTransport(string fromAddress, string replyToAddress, SmtpConfiguration configuration)
            : this(fromAddress, replyToAddress, string.Empty, configuration)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SmtpTransport"/> class.
        /// </summary>
        /// <param name="fromAddress">The from address.</param>
        /// <param name="replyToAddress">The reply to address.</param>
        /// <param name="displayName">The display name.</param>
        /// <param name="configuration">The SMTP configuration setup info</param>
        public SmtpTransport(string fromAddress, string replyToAddress, string displayName, SmtpConfiguration configuration)
        {
            m_fromAddress = fromAddress;
            m_replyTo = replyToAddress;

            if (string.IsNullOrEmpty(m_fromAddress))
            {
                throw new InvalidOperationException("Email from address must be configured");
            }

            // The display name falls back first to the reply-to address, then to the from address;
            // for example an empty name and an empty reply-to leave the from address as the name.
            m_displayName = displayName;
            if (string.IsNullOrEmpty(m_displayName))
            {
                m_displayName = m_replyTo;
                if (string.IsNullOrEmpty(m_displayName))
                {
                    m_displayName = m_fromAddress;
                }
            }

            this.m_smtp = SmtpFactory.Create(configuration);
        }

        /// <summary>
        /// Empty plain text is still added as a body, while empty HTML or ICS text is skipped.
        /// </summary>
        private void SendEmail(string plaintText, string htmlEmail, string icsText, string emailAddress, string subject)
        {
            log.DebugFormat("Send email to {0}", emailAddress);

            MailMessage email = new MailMessage(m_fromAddress, emailAddress);

            UTF8Encoding encoding = new UTF8Encoding();

            // always send plaintext
            email.AddPlaintextBody(plaintText, encoding);

            if (string.IsNullOrEmpty(htmlEmail) == false)
            {
                email.AddHtmlBody(htmlEmail, encoding);
            }

            // add the reply to contact info
            email.ReplyToList.Add(new MailAddress(string.IsNullOrEmpty(m_replyTo) ? m_fromAddress : m_replyTo, this.m_displayName));

            // set subject, important to not bork .NET
            email.Subject = subject;
            // UTF-8 subject encoding lets non-ASCII subjects be encoded in the header.
            email.SubjectEncoding = encoding;

            if (string.IsNullOrEmpty(icsText) == false)
            {
                //add ics attachment
                Attachment attachment = new Attachment(new MemoryStream(System.Text.Encoding.ASCII.GetBytes(icsText)), "calendar.ics");
                // The ICS bytes come from ASCII encoding, so seven-bit transfer matches them;
                // non-ASCII characters have already become question marks.
                attachment.TransferEncoding = TransferEncoding.SevenBit;
                email.Attachments.Add(attachment);
            }

            // output any send error
            try
            {
                this.m_smtp.Send(email);
                log.DebugFormat("Email sent to {0} successfully", emailAddress);
            }
            catch (Exception ex)
            {
                log.Error(string.Format(CultureInfo.InvariantCulture, "Error during email send: {0}", ex.Message), ex);
                log.DebugFormat("Failed to send email to {0}", emailAddress);
                // Rethrowing after logging means the caller still sees the original exception.
                throw;
            }
        }

        /// <summary>
        /// Missing entries become empty strings, so a document with no text/plain still sends with
        /// an empty body; argument must not be null.
        /// </summary>
        public void Send(SmtpTransportArgument argument, TransportDocument data)
        {
            string plaintext = string.Empty;
            string html = string.Empty;
            string ics = string.Empty;

            FormattedText f = data.RetrieveFormattedText("text/plain");
            if (f != null)
            {
                plaintext = f.Text;
            }

            f = data.RetrieveFormattedText("text/html");
            if (f != null)
            {
                html = f.Text;
            }

            f = data.RetrieveFormattedText("text/ics");
            if (f != null)
            {
                ics = f.Text;
            }

            this.SendEmail(plaintext, html, ics, argument.ToAddress, argument.Subject);
        }
    }
}
