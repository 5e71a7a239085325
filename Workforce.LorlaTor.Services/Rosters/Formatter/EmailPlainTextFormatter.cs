/*
 * Renders a roster as plain text in the inherited Text buffer, leaving StartDocument and
 * EndDocument to the base class: the heading and a blank line, one line per shift, then a blank
 * line closing the section.
 */
using System;

namespace Workforce.LorlaTor.Services.Rosters.Formatter
{
    /// <summary>
    /// The roster as plain text: the heading, then a line a shift.
    /// </summary>
    public class EmailPlainTextFormatter : TextFormatter
    {
        public override string MimeType
        {
            get { return "text/plain"; }
        }

        public override void StartSection(string sectionName)
        {
            Text.AppendLine(sectionName).AppendLine();
        }

        public override void EndSection(string sectionName)
        {
            Text.AppendLine();
        }

        public override void AddShift(DateTime start, DateTime end, string area, decimal hours)
        {
            // Because 0.## drops trailing zeros, an 8-hour shift prints as 8 and 7.25 prints as
            // 7.25.
            Text.AppendFormat("{0:ddd dd/MM/yyyy}  {0:HH:mm} - {1:HH:mm}  {2}  ({3:0.##} hours)", start, end, area, hours).AppendLine();
        }
    }
}
