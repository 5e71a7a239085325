using RENDALOR.Common.Messaging;
using RENDALOR.Common.Messaging.Transport;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Rosters.Transport
{
    /// <summary>
    /// Texts the roster through RENDALORCommonMessaging's EmailGatewaySmsTransport: an email to the mobile number at
    /// the SmsDomain setting, with the SmsPassword setting, over the site's SMTP server.
    /// </summary>
    public class SMSEmailGatewayTransport : ITransport
    {
        private readonly EmailGatewaySmsTransport transport;

        public SMSEmailGatewayTransport(WorkforceDatabaseConfiguration config)
        {
            transport = new EmailGatewaySmsTransport(
                config.GetString(SiteSettingConfigSwitches.EmailFromAddress, string.Empty),
                config.GetString(SiteSettingConfigSwitches.SmsDomain, string.Empty),
                config.GetString(SiteSettingConfigSwitches.SmsPassword, string.Empty),
                SiteSmtp.Configuration(config));
        }

        public bool CanSend(Employee employee)
        {
            return !string.IsNullOrEmpty(employee.MobilePhone);
        }

        public string Send(Employee employee, string subject, TransportDocument document)
        {
            transport.Send(new SmsArgument(employee.MobilePhone), document);
            return employee.MobilePhone;
        }
    }
}
