/*
 * Builds a small set of name/value details from the site configuration and the group's Area, shows
 * them in a view, and on Register posts them as a form to the configured URL. Display attaches the
 * view, fills it and releases it even if the view throws. Details is rebuilt on each call, so
 * Register sends the configuration as it stands at that moment. The server's answer or the error
 * text goes to the view, and the outcome is returned.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Registers the site's group: its details (group id and name, payroll interface, GarlaZa
    /// integration) are posted as a form to the RegistrationUrl setting, and the server's answer is
    /// shown. Nothing is kept: the answer is the server's.
    /// </summary>
    public class RegistrationPresenter
    {
        private readonly IRegistrationView m_view;
        private readonly IConfiguration m_configuration;
        private readonly IAreaManager m_areas;

        public RegistrationPresenter(IRegistrationView view, IConfiguration configuration, IAreaManager areas)
        {
            m_view = view;
            m_configuration = configuration;
            m_areas = areas;
        }

        public void Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                NameValueCollection details = Details();
                foreach (string name in details)
                    m_view.AddDetail(name, details[name]);
                m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        private NameValueCollection Details()
        {
            // Read with GetValue and no default, unlike the two optional settings below.
            Guid groupId = m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId);
            // A group id with no matching Area gives an empty GroupName rather than an error.
            Area group = m_areas.Retrieve(groupId);
            return new NameValueCollection
            {
                { "GroupId", groupId.ToString() },
                { "GroupName", group == null ? string.Empty : group.Description },
                { SiteSettingConfigSwitches.InterfaceApplicationId, m_configuration.GetInt(SiteSettingConfigSwitches.InterfaceApplicationId, 0).ToString() },
                { SiteSettingConfigSwitches.GarlaZaIntegration, m_configuration.GetBoolean(SiteSettingConfigSwitches.GarlaZaIntegration, false).ToString() }
            };
        }

        /// <summary>Posts the details to the registration server; true when it accepts them.</summary>
        public bool Register()
        {
            string url = m_configuration.GetString(SiteSettingConfigSwitches.RegistrationUrl);
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues sends the collection form-encoded, and the reply bytes are
                    // decoded as UTF-8 text.
                    string answer = Encoding.UTF8.GetString(client.UploadValues(url, "POST", Details()));
                    m_view.ShowResult(answer, true);
                    return true;
                }
            }
            catch (WebException e)
            {
                // Without a response, for example when no connection could be made, only the
                // exception message is shown.
                string answer = e.Message;
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response != null)
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        answer = string.Format("{0} ({1} {2})", reader.ReadToEnd(), (int)response.StatusCode, response.StatusDescription);
                // Only a WebException becomes a shown failure; any other exception reaches the
                // caller.
                m_view.ShowResult(answer, false);
                return false;
            }
        }
    }
}
