/*
 * Builds the roster reports. Each public method makes a report model, either by type or by name
 * through Generate, and passes it through Fill. Fill sets the roster's group, site, user, week and
 * date range, then the area, department and option parameters the model asks for. Most methods
 * return the filled report for the caller to show. RosterPlanner and RosterCostStatus hand it to
 * their presenters instead, and ExecuteEmployeeMessage builds and shows a report of one sent
 * message.
 */
using System;
using System.Data;
using System.Linq;
using DataDynamics.ActiveReports;
using ReportModel;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.Reports.Core;
using Workforce.Reports.Reports.RosterCostStatus;
using Workforce.Reports.RosterCostSummary;
using Workforce.Reports.RosterPlanner;
using Workforce.Reports.RosterTimesheet;

namespace WorkforceManagement.Reports.Core
{
    /// <summary>
    /// The reports of a roster (the roster editor's report menu): each builds its report model with
    /// the roster's group, site, week and area in the parameters that the model's filters and
    /// periods name. RosterPlanner and RosterCostStatus run their presenters here.
    /// </summary>
    public class ReportGenerator
    {
        public Report EmployeeWeeklyActivity(Roster roster) { return Generate("EmployeeWeeklyActivity.EmployeeWeeklyActivityAreaReportModel", roster); }
        public Report RosterTimesVariance(Roster roster) { return Generate("RosterVariance.RosterVarianceReportModel", roster); }
        public Report RosterTimeSheet(Roster roster) { return Fill(new RosterTimeSheetReportModel(), roster); }
        public Report RosterCostSummary(Roster roster) { return Fill(new RosterCostSummaryReportModel(), roster); }
        public Report WeeklyScheduleGrid(Roster roster) { return Generate("WeeklyScheduleGrid.WeeklyScheduleGridReportModel", roster); }
        public Report ScheduledHours(Roster roster) { return Generate("ScheduledHours.ScheduledHoursReportModel", roster); }
        public Report HoursPerDay(Roster roster) { return Generate("HoursByDay.HoursByDayReportModel", roster); }
        public Report WeeklySchedule(Roster roster) { return Generate("WeeklySchedule.WeeklyScheduleReportModel", roster); }

        /// <summary>The weekly schedule grid without breaks or extra space.</summary>
        public Report WeeklyScheduleGridAbreviated(Roster roster)
        {
            // Filled as the full grid first; the two settings below are set after Fill, so they
            // win over any option of the same name it applied.
            Report report = WeeklyScheduleGrid(roster);
            report.ReportParameters.SetParameter(DefaultParameters.ShowBreaks, false);
            report.ReportParameters.SetParameter(DefaultParameters.ExtraSpace, false);
            return report;
        }

        public void RosterPlanner(Roster roster)
        {
            // The presenter is resolved from the container and does the showing, so nothing is
            // returned.
            IoC.Resolve<RosterPlannerPresenter>().Execute(Fill(new RosterPlannerReportModel(), roster));
        }

        public void RosterCostStatus(Roster roster)
        {
            IoC.Resolve<RosterCostStatusPresenter>().Execute(Fill(new RosterCostStatusReportModel(), roster));
        }

        /// <summary>Prints a sent message: its subject, date, sender, body and recipients, in the report viewer.</summary>
        public static void ExecuteEmployeeMessage(EmployeeMessage message)
        {
            Report report = new Report { ReportName = "Employee Message", ReportTitle = message.Subject, ReportObject = typeof(EmployeeMessageReport) };
            // The message travels in the parameters under its type name; EmployeeMessageReport
            // reads it back with the same key.
            report.ReportParameters.SetParameter(typeof(EmployeeMessage).Name, message);
            // The viewer is disposed once Display returns.
            using (ReportViewerPresenter viewer = IoC.Resolve<ReportViewerPresenter>())
                viewer.Display(report);
        }

        /// <summary>A model of WorkforceReports by its type name under Workforce.Reports (its report class may not be in the build yet).</summary>
        private static Report Generate(string model, Roster roster)
        {
            // For example, "RosterVariance.RosterVarianceReportModel" is looked up as
            // "Workforce.Reports.RosterVariance.RosterVarianceReportModel" in the assembly that
            // holds RosterCostSummaryReportModel.
            Type type = typeof(RosterCostSummaryReportModel).Assembly.GetType("Workforce.Reports." + model);
            if (type == null) throw new NotSupportedException("The report " + model + " is not in this build.");
            // CreateInstance needs a public parameterless constructor on the model.
            return Fill((Report)Activator.CreateInstance(type), roster);
        }

        private static Report Fill(Report report, Roster roster)
        {
            ReportParameters parameters = report.ReportParameters;
            parameters.SetParameter(DefaultParameters.GroupId, roster.Area.GroupId);
            parameters.SetParameter(DefaultParameters.SiteId, roster.Area.SiteId);
            parameters.SetParameter(DefaultParameters.UserId, IoC.Resolve<SecurityUser>().Id);
            parameters.SetParameter(DefaultParameters.RosterId, roster.Id);
            parameters.SetParameter(DefaultParameters.Weekending, roster.Weekending);
            // The range is the seven days ending on the week-ending: a week ending on day 14 runs
            // from day 8.
            parameters.SetParameter(DefaultParameters.RangeBegin, roster.Weekending.AddDays(-6));
            parameters.SetParameter(DefaultParameters.RangeEnd, roster.Weekending);
            // A model of one day (no week among its periods) reports the roster's first day.
            if (!report.PeriodTypes.Any(p => p.ToString().StartsWith("Week", StringComparison.OrdinalIgnoreCase) || p.ToString().EndsWith("Week")))
                parameters.SetParameter(DefaultParameters.OnDate, roster.Weekending.AddDays(-6));
            // Only filters the model declares get a value: an area filter gets the roster area's
            // id, and a department filter gets its SuperAreaId, both as text.
            foreach (IReportFilter filter in report.Filters)
                if (filter.ParameterName == DefaultParameters.AreaFilter)
                    parameters.SetParameter(filter.ParameterName, roster.Area.Id.ToString());
                else if (filter.ParameterName == DefaultParameters.DepartmentFilter)
                    parameters.SetParameter(filter.ParameterName, roster.Area.SuperAreaId.ToString());
            // For each option, the first selected parameter's OnValue is set; an option with
            // nothing selected adds no parameter.
            foreach (CustomReportOption option in report.Options)
                if (option.Parameters.FirstOrDefault(p => p.IsSelected) is ReportParameter selected)
                    parameters.SetParameter(option.Name, selected.OnValue);
            // {1:d} is the current culture's short date, giving "<area description>, week ending
            // <short date>".
            parameters.SetParameter(DefaultParameters.Explanation, string.Format("{0}, week ending {1:d}", roster.Area.Description, roster.Weekending));
            return report;
        }

        /// <summary>The sent message as a report: a line a field, then a line a recipient.</summary>
        private class EmployeeMessageReport : ActiveReport
        {
            public EmployeeMessageReport(Report report)
            {
                // Reads the message that ExecuteEmployeeMessage stored under the type name key.
                EmployeeMessage message = (EmployeeMessage)report.ReportParameters.GetObject(typeof(EmployeeMessage).Name);
                ReportHeader header = new ReportHeader { Height = 1F };
                // Lines are stacked 0.2 apart by the count of controls already added: subject at
                // 0, date at 0.2, sender at 0.4, body at 0.6. With no sender, the empty line still
                // takes its slot. "g" gives the culture's short date with short time.
                foreach (string line in new[] { message.Subject, message.MessageDate.ToString("g"), message.Sender == null ? null : "From: " + message.Sender.UserName, message.Body })
                    header.Controls.Add(new TextBox { Text = line, Top = header.Controls.Count * 0.2F });
                Detail detail = new Detail { Height = 0.2F };
                detail.Controls.Add(new TextBox { DataField = "Recipient" });
                detail.Controls.Add(new TextBox { DataField = "Status", Left = 3F });
                Sections.Add(header);
                Sections.Add(detail);
                // The column names match the detail boxes' DataField names, one row a recipient.
                DataTable recipients = new DataTable();
                recipients.Columns.Add("Recipient");
                recipients.Columns.Add("Status");
                foreach (EmployeeMessageRecipient recipient in message.Recipients)
                    recipients.Rows.Add(recipient.Description, recipient.Status.ToString());
                DataSource = recipients;
            }
        }
    }
}
