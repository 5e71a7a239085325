/*
 * Reads the group's summed hourly area wages for the chosen weeks from the database, makes each
 * row a Wages element of one ZenExport XML document, and posts that document to the address in the
 * ZenUploadUrl setting. Nothing is read or sent when that setting is empty.
 */
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Net;
using System.Linq;
using System.Xml.Linq;
using RENDALOR.Configuration;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;

namespace SysnetImportTool
{
    public partial class SysnetImporter
    {
        /// <summary>
        /// Uploads the group's area wages per hour (table AreaHourlyWages) of the weeks ending in the
        /// next numberOfWeeks weeks, this week first, to Zen: one XML document posted to the
        /// ZenUploadUrl setting, through the proxy the settings name.
        /// </summary>
        private static void ExportZen(Guid groupId, int numberOfWeeks)
        {
            Console.WriteLine("Exporting to Zen");
            var configuration = Workforce.LorlaTor.Services.IoC.Resolve<IConfiguration>();
            string url = configuration.GetString(SiteSettingConfigSwitches.ZenUploadUrl);
            if (string.IsNullOrEmpty(url))
            {
                Console.WriteLine("No Zen upload address is set (setting {0}); nothing exported.", SiteSettingConfigSwitches.ZenUploadUrl);
                log.Warn("ZenUploadUrl is not set, Zen export skipped");
                return;
            }

            DateTime from = CurrentApplicationTime.Date;
            // The range is half-open. With numberOfWeeks 2 and a current date of the 3rd, From is
            // the 3rd and To the 17th, and the query keeps week-ending dates from the 3rd up to
            // but not including the 17th.
            DateTime to = from.AddDays(7 * numberOfWeeks);
            var export = new XElement("ZenExport",
                new XAttribute("GroupId", groupId),
                new XAttribute("From", from.ToString(DateTimeFormat, CultureInfo.InvariantCulture)),
                new XAttribute("To", to.ToString(DateTimeFormat, CultureInfo.InvariantCulture)));
            using (var connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
            using (var command = new SqlCommand("SELECT WeekendingDate, AreaId, DateHour, ActualsIndicator, SUM(TotalWages) FROM AreaHourlyWages WHERE GroupId=@GroupId AND WeekendingDate>=@From AND WeekendingDate<@To GROUP BY WeekendingDate, AreaId, DateHour, ActualsIndicator ORDER BY WeekendingDate, AreaId, DateHour", connection))
            {
                // Parameters keep the group id and dates out of the SQL text.
                command.Parameters.AddWithValue("@GroupId", groupId);
                command.Parameters.AddWithValue("@From", from);
                command.Parameters.AddWithValue("@To", to);
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    // Each row is one week, area, hour and actuals-flag combination with its
                    // TotalWages already summed. An empty result still sends the root with no
                    // Wages children.
                    while (reader.Read())
                    {
                        // Invariant culture keeps dates in DateTimeFormat and amounts with a dot
                        // decimal point whatever the machine's locale. Convert.ToBoolean accepts
                        // the indicator whether it comes back as a bit or a number.
                        export.Add(new XElement("Wages",
                            new XAttribute("Weekending", reader.GetDateTime(0).ToString(DateTimeFormat, CultureInfo.InvariantCulture)),
                            new XAttribute("AreaId", reader.GetGuid(1)),
                            new XAttribute("Hour", reader.GetDateTime(2).ToString(DateTimeFormat, CultureInfo.InvariantCulture)),
                            new XAttribute("Actual", Convert.ToBoolean(reader.GetValue(3))),
                            new XAttribute("Amount", Convert.ToDecimal(reader.GetValue(4)).ToString(CultureInfo.InvariantCulture))));
                    }
                }
            }

            // The root has only Wages children, so Elements().Count() is the row count.
            log.InfoFormat("Uploading {0} wage rows to {1}", export.Elements().Count(), url);
            using (var client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                // UploadString sends the XML as a POST body; a failed request throws out of this
                // method.
                client.UploadString(url, export.ToString());
            }
        }
    }
}
