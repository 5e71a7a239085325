using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Text;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;

namespace Workforce.Views.Core
{
    /// <summary>
    /// Mails employees about their leave through the site's SMTP settings (SmtpServer, SmtpPort
    /// (25), SmtpUserName, SmtpPassword, EmailUseSSL (off), EmailFromAddress); with no SmtpServer set
    /// nothing is sent.
    /// </summary>
    public static class CalendarEmailHelper
    {
        /// <summary>
        /// A mail to the employee listing the leave entries, headed by the outcome; none when the
        /// employee has no address.
        /// </summary>
        public static IEnumerable<EmailDocument> GenerateEmails(string outcome, Employee employee, IEnumerable<EmployeeLeaveAuditLog> entries)
        {
            if (string.IsNullOrEmpty(employee.Email) || !entries.Any()) return new EmailDocument[0];
            StringBuilder body = new StringBuilder();
            body.AppendLine(string.Format("Dear {0},", employee.FirstName)).AppendLine().AppendLine("Your leave request has been " + outcome).AppendLine();
            foreach (EmployeeLeaveAuditLog entry in entries)
            {
                body.AppendLine(string.Format("{0} {1:g} - {2:g}", entry.DayType == null ? string.Empty : entry.DayType.Description, entry.FromDateTime, entry.ToDateTime));
            }
            return new[] { new EmailDocument { To = employee.Email, Body = body.ToString() } };
        }

        /// <summary>
        /// A mail to the employee (when allowed to receive mail) listing the leave entries.
        /// </summary>
        public static IEnumerable<EmailDocument> GenerateLeaveEmail(Employee employee, IEnumerable<EmployeeLeaveAuditLog> entries)
        {
            return employee.CanReceiveEmail ? GenerateEmails("recorded:", employee, entries) : new EmailDocument[0];
        }

        public static void SendEmail(string subject, IEnumerable<EmailDocument> documents)
        {
            IConfiguration configuration = IoC.Resolve<IConfiguration>();
            string server = configuration.GetString(SiteSettingConfigSwitches.SmtpServer, string.Empty);
            if (string.IsNullOrEmpty(server) || !documents.Any()) return;
            using (SmtpClient client = new SmtpClient(server, configuration.GetInt(SiteSettingConfigSwitches.SmtpPort, 25)))
            {
                client.EnableSsl = configuration.GetBoolean(SiteSettingConfigSwitches.EmailUseSSL, false);
                string user = configuration.GetString(SiteSettingConfigSwitches.SmtpUserName, string.Empty);
                if (!string.IsNullOrEmpty(user))
                    client.Credentials = new NetworkCredential(user, configuration.GetString(SiteSettingConfigSwitches.SmtpPassword, string.Empty));
                string from = configuration.GetString(SiteSettingConfigSwitches.EmailFromAddress, string.Empty);
                foreach (EmailDocument document in documents)
                {
                    client.Send(new MailMessage(from, document.To, subject, document.Body));
                }
            }
        }
    }
}
