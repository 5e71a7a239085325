/*
 * Validates an SmtpConfiguration and builds a network-delivery SmtpClient from it, attaching
 * credentials only when a username is given.
 */
using System;
using System.Net;
using System.Net.Mail;
using RENDALOR.Common.Extensions;

namespace RENDALOR.Common.Messaging.Transport
{
    public static class SmtpFactory
    {
        public static SmtpClient Create(SmtpConfiguration configuration)
        {
            string hostname = configuration.Hostname;
            int port = configuration.Port;
            string username = configuration.Username;
            string password = configuration.Password;

            if (string.IsNullOrEmpty(hostname))
            {
                throw new InvalidOperationException("SMTP Server must be configured");
            }

            // The accepted range is 0 to 65535; for example 587 passes and 70000 throws.
            if (port < 0 || port > ushort.MaxValue)
            {
                throw new InvalidOperationException("SMTP Port must be configured correctly");
            }

            // create the new client
            var smtp = new SmtpClient(hostname, port);
            smtp.EnableSsl = configuration.IsSSLEnabled;
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;

            // use authenticationifavailable
            smtp.UseDefaultCredentials = false;

            // now we register the used credentials
            if (string.IsNullOrEmpty(username) == false)
            {
                // This follows the UseDefaultCredentials assignment, which replaces Credentials
                // when set, so this order keeps these credentials; a null or empty username leaves
                // the client anonymous.
                smtp.Credentials = new NetworkCredential(username, password);
            }

            // return the created client
            return smtp;
        }
    }
}
