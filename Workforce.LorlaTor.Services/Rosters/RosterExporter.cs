/*
 * Turns a costed payroll container into roster messages, one per employee per week. Each employee
 * who passes the filters has their rostered, valid shifts grouped by week. Each group is driven
 * through the shared formatter from Reset to Write, and the resulting document goes to the
 * transport, whose return value is recorded as the recipient. The formatter is reused for every
 * document, so its calls must run in this order each time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TransportDocument = RENDALOR.Common.Messaging.TransportDocument;
using FormattedText = RENDALOR.Common.Messaging.FormattedText;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.LorlaTor.Services.Rosters.Formatter;
using Workforce.LorlaTor.Services.Rosters.Transport;

namespace Workforce.LorlaTor.Services.Rosters
{
    /// <summary>
    /// Sends each employee of a costed roster their rostered shifts: one document an employee (one
    /// a week when split on the weekending), written by the formatter and sent by the transport.
    /// Returns a RosterExport for each document sent. When valid employees are added, only they
    /// are sent theirs.
    /// </summary>
    public class RosterExporter
    {
        private readonly IFormatter formatter;
        private readonly ITransport transport;
        /// <summary>
        /// Empty means no filter: every employee the transport can reach is sent a roster.
        /// </summary>
        private readonly HashSet<Guid> validEmployees = new HashSet<Guid>();

        public RosterExporter(IFormatter formatter, ITransport transport)
        {
            this.formatter = formatter;
            this.transport = transport;
        }

        public void AddValidEmployee(Guid employeeId)
        {
            validEmployees.Add(employeeId);
        }

        public IEnumerable<RosterExport> Export(PayrollContainer container, Guid siteId, string siteName, RosterExportMode mode, bool splitOnWeekending)
        {
            List<RosterExport> exports = new List<RosterExport>();
            foreach (PayrollEmployee payrollEmployee in container.Employees)
            {
                Employee employee = payrollEmployee.Employee;
                // Skips rows with no employee, employees outside a non-empty valid set, and
                // employees the transport cannot reach, such as one with no mobile number when the
                // SMS transport is used.
                if (employee == null || (validEmployees.Count > 0 && !validEmployees.Contains(employee.Id)) || !transport.CanSend(employee))
                    continue;

                // Takes the shifts from all payroll dates and keeps only the rostered, valid ones.
                // They are in start-time order, so each week lists them by day. An employee with
                // no such shifts yields no weeks and so gets no document.
                var shifts = payrollEmployee.PayrollDates.SelectMany(o => o.Summary).Where(o => o.IsRostered && o.IsValid).OrderBy(o => o.StartTime);
                // Without splitting, every shift falls into one group keyed by the container's
                // weekending.
                var weeks = shifts.GroupBy(o => splitOnWeekending ? Weekending(container.Weekending, o.RosterDetailDate) : container.Weekending);
                foreach (var week in weeks)
                {
                    string heading = string.Format("{0}: roster at {1} for the week ending {2:ddd dd/MM/yyyy}", employee, siteName, week.Key);
                    // Reset comes first so that each document starts from the formatter's reset
                    // state, not from the previous employee's or week's content.
                    formatter.Reset();
                    formatter.StartDocument();
                    formatter.StartSection(heading);
                    foreach (PayrollDetail shift in week)
                        formatter.AddShift(shift.StartTime, shift.EndTime, shift.Area == null ? string.Empty : shift.Area.Description, shift.TotalHours);
                    formatter.EndSection(heading);
                    formatter.EndDocument();

                    TransportDocument document = new TransportDocument();
                    formatter.Write(document);
                    // The stored content is the plain-text version when the document has one, else
                    // the first formatted text it holds, else null.
                    FormattedText text = document.RetrieveFormattedText("text/plain") ?? document.FormattedText.FirstOrDefault();
                    // The message is sent while this record is built, so a Send that throws ends
                    // the export, and no list is returned for any employee.
                    exports.Add(new RosterExport
                    {
                        Id = Guid.NewGuid(),
                        EmployeeId = employee.Id,
                        SiteId = siteId,
                        Weekending = week.Key,
                        ExportDate = DateTime.Now,
                        ExportMode = mode,
                        Recipient = transport.Send(employee, "Roster update: " + siteName, document),
                        Content = text == null ? null : text.Text
                    });
                }
            }
            return exports;
        }

        /// <summary>
        /// The weekending, a whole number of weeks from the given one, of the week holding the date.
        /// </summary>
        private static DateTime Weekending(DateTime weekending, DateTime date)
        {
            // Rounds the day gap up to whole weeks. For weekending W, a date three days after W
            // gives Ceiling(3/7) = 1 and so W+7. A date two days before W gives 0 and so W, and a
            // date eight days before gives -1 and so W-7. Times of day are dropped first.
            return weekending.Date.AddDays(7 * Math.Ceiling((date.Date - weekending.Date).TotalDays / 7));
        }
    }
}
