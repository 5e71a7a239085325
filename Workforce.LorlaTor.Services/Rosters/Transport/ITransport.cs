using RENDALOR.Common.Messaging;
using RENDALOR.Common.Messaging.Transport;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Rosters.Transport
{
    /// <summary>
    /// Sends an employee's roster document by one channel.
    /// </summary>
    public interface ITransport
    {
        /// <summary>
        /// True when the employee can be reached by this channel.
        /// </summary>
        bool CanSend(Employee employee);

        /// <summary>
        /// Sends the document; returns the address it went to.
        /// </summary>
        string Send(Employee employee, string subject, TransportDocument document);
    }

    /// <summary>
    /// The site's SMTP settings (SmtpServer, SmtpPort, SmtpUserName, SmtpPassword, EmailUseSSL).
    /// </summary>
    internal static class SiteSmtp
    {
        public static SmtpConfiguration Configuration(WorkforceDatabaseConfiguration config)
        {
            return new SmtpConfiguration
            {
                Hostname = config.GetString(SiteSettingConfigSwitches.SmtpServer, string.Empty),
                Port = config.GetInt(SiteSettingConfigSwitches.SmtpPort, 25),
                Username = config.GetString(SiteSettingConfigSwitches.SmtpUserName, string.Empty),
                Password = config.GetString(SiteSettingConfigSwitches.SmtpPassword, string.Empty),
                IsSSLEnabled = config.GetBoolean(SiteSettingConfigSwitches.EmailUseSSL, false)
            };
        }
    }
}
