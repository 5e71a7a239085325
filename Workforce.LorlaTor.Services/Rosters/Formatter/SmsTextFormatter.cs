using System;

namespace Workforce.LorlaTor.Services.Rosters.Formatter
{
    /// <summary>
    /// The roster as one short text message: the heading, then the shifts separated by "; ".
    /// </summary>
    public class SmsTextFormatter : TextFormatter
    {
        private bool first;

        public override string MimeType
        {
            get { return "text/plain"; }
        }

        public override void StartSection(string sectionName)
        {
            Text.Append(sectionName).Append(": ");
            first = true;
        }

        public override void AddShift(DateTime start, DateTime end, string area, decimal hours)
        {
            Text.Append(first ? string.Empty : "; ").AppendFormat("{0:ddd d/M HH:mm}-{1:HH:mm} {2}", start, end, area);
            first = false;
        }
    }
}
