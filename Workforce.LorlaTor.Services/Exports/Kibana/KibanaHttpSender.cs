/*
 * Posts a JSON string over HTTP to a URL read once from the configuration, and reports the outcome
 * as a bool instead of throwing.
 */
using System;
using System.Net;
using System.Text;
using log4net;

namespace Workforce.LorlaTor.Services.Exports.Kibana
{
    /// <summary>
    /// Posts a JSON payload to the KibanaSyncUrl setting.
    /// </summary>
    public class KibanaHttpSender
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(KibanaHttpSender));
        private readonly string url;

        public KibanaHttpSender(WorkforceKibanaConfiguration configuration)
        {
            // The URL is read once here, so reloading the configuration later does not change
            // where this instance posts.
            url = configuration.GetString(KibanaSyncConfigSwitches.KibanaSyncUrl, string.Empty);
        }

        /// <summary>
        /// True when the receiver accepted the payload (a 2xx answer).
        /// </summary>
        public bool Send(string payload)
        {
            // A missing URL is logged and counted as a failed send; no request is made.
            if (string.IsNullOrEmpty(url))
            {
                log.Warn("KibanaSyncUrl is not set");
                return false;
            }
            try
            {
                using (WebClient web = new WebClient())
                {
                    web.Encoding = Encoding.UTF8;
                    web.Headers[HttpRequestHeader.ContentType] = "application/json";
                    // UploadString throws WebException on a non-2xx answer or a network failure,
                    // and the catch turns that into false. Other exceptions still propagate.
                    web.UploadString(url, "POST", payload);
                }
                return true;
            }
            catch (WebException ex)
            {
                log.Error("Posting to " + url + " failed", ex);
                return false;
            }
        }
    }
}
