/*
 * Runs a report and shows it in a modal form. ExecuteReport first fills in missing parameters from
 * each option's selected value and from the report title. It then either hands the report to an
 * Executer resolved from the container, or builds the ActiveReport itself, runs it and puts each
 * page's text on its own tab. The last report is kept so the Properties button can show its title
 * and comment.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ActiveReport = DataDynamics.ActiveReports.ActiveReport;
using ReportModel;
using Unity;
using Workforce.LorlaTor.Services;
using Workforce.Reports.Core;

namespace WorkforceManagement.Views.ReportViewer
{
    /// <summary>
    /// The report viewer (ReportModel's IReportViewer): runs a report and shows its pages as text, a tab a
    /// page. A report whose model names an Executer is run by its presenter, resolved through the
    /// container, which shows its own dialog.
    /// </summary>
    public class ReportViewerView : Form, IReportViewer
    {
        /// <summary>
        /// Holds one tab per page of the last run, and is hidden when the run produced no pages.
        /// </summary>
        private readonly TabControl pages = new TabControl { Dock = DockStyle.Fill };
        /// <summary>
        /// Shown in place of the tabs when the run produced no pages.
        /// </summary>
        private readonly Label noData = new Label { Dock = DockStyle.Fill, Text = "The report has no data.", Visible = false };
        private ReportViewerPresenter m_presenter;
        /// <summary>
        /// Set by ExecuteReport; DisplayProperties does nothing while it is null.
        /// </summary>
        private Report m_report;

        public ReportViewerView()
        {
            Text = "Report";
            Width = 900;
            Height = 700;
            ToolStrip tools = new ToolStrip();
            tools.Items.Add("Properties", null, (sender, e) => DisplayProperties());
            Controls.Add(pages);
            Controls.Add(noData);
            Controls.Add(tools);
        }

        /// <summary>The pages of the last report run here (none when it had no data).</summary>
        public DataDynamics.ActiveReports.Document.Document Document { get; private set; }

        public void AttachPresenter(ReportViewerPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public void DisplayProperties()
        {
            if (m_report == null) return;
            // The attribute is read from the Report model's own type, not from the ActiveReport
            // class that was run.
            ReportAttribute attribute = m_report.GetType().GetCustomAttributes(typeof(ReportAttribute), true).Cast<ReportAttribute>().FirstOrDefault();
            using (IReportInfoView info = IoC.Resolve<IReportInfoView>())
            {
                info.SetLabel(m_report.ReportTitle);
                // A comment on the ReportAttribute takes precedence over the report's own
                // ReportComments.
                info.SetDescription(attribute == null ? m_report.ReportComments : attribute.Comment);
                info.Display();
            }
        }

        public void ExecuteReport(Report report)
        {
            m_report = report;
            // The options and the explanation a parameter panel starts with: each option's selected value.
            foreach (CustomReportOption option in report.Options)
                if (!report.ReportParameters.IsDefined(option.Name) && option.Parameters.FirstOrDefault(p => p.IsSelected) is ReportParameter selected)
                    report.ReportParameters.SetParameter(option.Name, selected.OnValue);
            // An explanation the caller already set is kept; only a missing one defaults to the
            // report title.
            if (!report.ReportParameters.IsDefined(DefaultParameters.Explanation))
                report.ReportParameters.SetParameter(DefaultParameters.Explanation, report.ReportTitle);

            ReportAttribute attribute = report.GetType().GetCustomAttributes(typeof(ReportAttribute), true).Cast<ReportAttribute>().FirstOrDefault();
            // An Executer of "Standard", an empty Executer or no attribute at all falls through to
            // the built-in run below.
            if (attribute != null && !string.IsNullOrEmpty(attribute.Executer) && attribute.Executer != "Standard")
            {
                // ReportObject is built through the container and its Execute(Report) is called by
                // reflection; this form is never shown for such reports.
                object executer = IoC.Configure.Instance().Resolve(report.ReportObject);
                report.ReportObject.GetMethod("Execute", new[] { typeof(Report) }).Invoke(executer, new object[] { report });
                return;
            }

            // A filter whose parameter is set may name its own report class (Report.CustomReportObject).
            Type reportType = report.Filters.Where(f => report.ReportParameters.IsDefined(f.ParameterName))
                .Select(f => report.CustomReportObject(f.Name)).FirstOrDefault(t => t != null) ?? report.ReportObject;
            // The chosen class must have a constructor that takes the Report.
            ActiveReport activeReport = (ActiveReport)Activator.CreateInstance(reportType, report);
            activeReport.Run();
            Document = activeReport.Document;
            Text = report.ReportTitle;
            // Tabs from an earlier run are dropped before the new pages are added.
            pages.TabPages.Clear();
            for (int i = 0; i < Document.Pages.Count; i++)
            {
                // Tab captions count from 1, so a three-page run gives "Page 1", "Page 2" and
                // "Page 3".
                TabPage page = new TabPage("Page " + (i + 1));
                page.Controls.Add(new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Text = Document.Pages[i].ToString() });
                pages.TabPages.Add(page);
            }
            pages.Visible = Document.Pages.Count > 0;
            noData.Visible = Document.Pages.Count == 0;
            ShowDialog();
        }
    }
}
