/*
 * Renders a roster as an HTML email body by appending markup to the inherited Text buffer.
 * StartDocument and EndDocument wrap the body, each section opens a headed table that EndSection
 * closes, and each shift adds one row.
 */
using System;
using System.Net;

namespace Workforce.LorlaTor.Services.Rosters.Formatter
{
    /// <summary>
    /// The roster as an HTML page: the heading, then a table row a shift.
    /// </summary>
    public class EmailHtmlFormatter : TextFormatter
    {
        public override string MimeType
        {
            get { return "text/html"; }
        }

        public override void StartDocument()
        {
            Text.Append("<html><body>");
        }

        public override void EndDocument()
        {
            Text.Append("</body></html>");
        }

        public override void StartSection(string sectionName)
        {
            // The heading is HTML-encoded, so characters such as < or & in an employee or site
            // name show as text.
            Text.AppendFormat("<h3>{0}</h3><table><tr><th>Day</th><th>Start</th><th>End</th><th>Area</th><th>Hours</th></tr>", WebUtility.HtmlEncode(sectionName));
        }

        public override void EndSection(string sectionName)
        {
            Text.Append("</table>");
        }

        public override void AddShift(DateTime start, DateTime end, string area, decimal hours)
        {
            // The day column and the first time cell both come from the start, and the end gives
            // the second time cell. Hours drop trailing zeros, so 7.50 shows as 7.5 and 8.00 as 8.
            Text.AppendFormat("<tr><td>{0:ddd dd/MM/yyyy}</td><td>{0:HH:mm}</td><td>{1:HH:mm}</td><td>{2}</td><td>{3:0.##}</td></tr>", start, end, WebUtility.HtmlEncode(area), hours);
        }
    }
}
