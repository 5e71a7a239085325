/*
 * Sends an SMS by emailing an SMTP-to-SMS gateway: the recipient address is the phone number at
 * the configured gateway domain, and the body is the document's plain-text entry. The constructor
 * checks the from address and domain and builds the SmtpClient once; each Send builds a fresh
 * MailMessage, and send failures are logged and rethrown.
 */
using System;
using System.Globalization;
using System.Net.Mail;
using System.Text;
using log4net;
using RENDALOR.Common.Extensions;

namespace RENDALOR.Common.Messaging.Transport
{
    public class EmailGatewaySmsTransport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(EmailGatewaySmsTransport));

        private SmtpClient m_smtp;
        private string m_password = string.Empty;
        private string m_fromAddress = string.Empty;
        private string m_domain = string.Empty;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="EmailGatewaySmsTransport"/> class.
        /// </summary>
        /// <param name="fromAddress">The from address.</param>
        /// <param name="domain">The domain.</param>
        /// <param name="password">The password.</param>
        /// <param name="configuration">The SMTP configuration setup info</param>
        public EmailGatewaySmsTransport(
            string fromAddress, string domain, string password, SmtpConfiguration configuration)
        {
            m_fromAddress = fromAddress;
            m_domain = domain;
            m_password = password;

            // Both checks run before SmtpFactory.Create, so a missing address or domain is
            // reported ahead of any SMTP configuration error.
            if (string.IsNullOrEmpty(m_fromAddress))
            {
                throw new InvalidOperationException("SMS Email Address must be configured");
            }

            if (string.IsNullOrEmpty(m_domain))
            {
                throw new InvalidOperationException("SMS Domain must be configured");
            }

            this.m_smtp = SmtpFactory.Create(configuration);
        }

        public void Send(SmsArgument argument, TransportDocument document)
        {
            try
            {
                // at = @ symbol
                string emailAddress = argument.MobilePhone.RemoveChars(' ') + "@" + m_domain;
                MailMessage email = new MailMessage(m_fromAddress, emailAddress);
                ASCIIEncoding encoding = new ASCIIEncoding();

                // The document must hold a text/plain entry; otherwise RetrieveFormattedText
                // returns null, reading Text throws, and the catch below logs and rethrows that
                // exception.
                email.Body = document.RetrieveFormattedText("text/plain").Text;
                email.IsBodyHtml = false;
                // ASCII body encoding replaces non-ASCII characters with question marks.
                email.BodyEncoding = encoding;

                // add password if possible
                if (string.IsNullOrEmpty(m_password) == false)
                {
                    // The password travels in the subject inside square brackets, for example a
                    // password abc gives the subject [abc].
                    email.Subject = string.Format(CultureInfo.InvariantCulture, "[{0}]", m_password);
                }

                m_smtp.Send(email);
            }
            catch (System.Exception ex)
            {
                // output any send error
                log.Error(ex.Message, ex);
                // The bare throw keeps the original exception and its stack trace.
                throw;
            }
        }
    }
}
