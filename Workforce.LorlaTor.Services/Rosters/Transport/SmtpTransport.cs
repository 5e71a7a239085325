using RENDALOR.Common.Messaging;
using RENDALOR.Common.Messaging.Transport;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Rosters.Transport
{
    /// <summary>
    /// Emails the roster through RENDALORCommonMessaging's SmtpTransport with the site's SMTP server and from and
    /// reply-to addresses, to employees who receive email and have an address.
    /// </summary>
    public class SmtpTransport : ITransport
    {
        private readonly RENDALOR.Common.Messaging.Transport.SmtpTransport transport;

        public SmtpTransport(WorkforceDatabaseConfiguration config)
        {
            transport = new RENDALOR.Common.Messaging.Transport.SmtpTransport(
                config.GetString(SiteSettingConfigSwitches.EmailFromAddress, string.Empty),
                config.GetString(SiteSettingConfigSwitches.EmailReplyToAddress, string.Empty),
                SiteSmtp.Configuration(config));
        }

        public bool CanSend(Employee employee)
        {
            return employee.CanReceiveEmail && !string.IsNullOrEmpty(employee.Email);
        }

        public string Send(Employee employee, string subject, TransportDocument document)
        {
            transport.Send(new SmtpTransportArgument { ToAddress = employee.Email, Subject = subject }, document);
            return employee.Email;
        }
    }
}
