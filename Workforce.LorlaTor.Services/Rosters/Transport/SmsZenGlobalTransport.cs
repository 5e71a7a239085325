/*
 * Sends roster documents by SMS through the messaging library's Zen transport. The constructor
 * reads the URL, site number and serial number once, so later changes to those settings need a new
 * instance. CanSend checks each employee before Send texts their mobile number.
 */
using RENDALOR.Common.Messaging;
using RENDALOR.Common.Messaging.Transport;
using Workforce.LorlaTor.Core;

namespace Workforce.LorlaTor.Services.Rosters.Transport
{
    /// <summary>
    /// Texts the roster through RENDALORCommonMessaging's ZenSmsTransport at the ZenSmsUrl setting (site
    /// ZenGlobalSiteNumber, serial ZenGlobalSerialNumber); with no URL set nobody can be reached.
    /// </summary>
    public class SmsZenGlobalTransport : ITransport
    {
        private readonly ZenSmsConfiguration zen;

        public SmsZenGlobalTransport(WorkforceDatabaseConfiguration config)
        {
            zen = new ZenSmsConfiguration
            {
                Url = config.GetString(SiteSettingConfigSwitches.ZenSmsUrl, string.Empty),
                GlobalSiteId = config.GetString(SiteSettingConfigSwitches.ZenGlobalSiteNumber, string.Empty),
                SerialNumber = config.GetString(SiteSettingConfigSwitches.ZenGlobalSerialNumber, string.Empty)
            };
        }

        public bool CanSend(Employee employee)
        {
            // Both the configured URL and the employee's mobile number must be non-empty.
            return !string.IsNullOrEmpty(zen.Url) && !string.IsNullOrEmpty(employee.MobilePhone);
        }

        public string Send(Employee employee, string subject, TransportDocument document)
        {
            new ZenSmsTransport(zen).Send(new ZenSmsArgument(employee.MobilePhone, employee.FirstName, employee.LastName), document);
            // The mobile number is returned as the recipient, which RosterExporter records on the
            // export.
            return employee.MobilePhone;
        }
    }
}
