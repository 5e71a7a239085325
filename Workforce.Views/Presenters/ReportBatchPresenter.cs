/*
 * Edits the group's report batches in memory, keeping each batch with its list of report ids, and
 * writes them only on Save. Display resets all state, lists every report model found by reflection
 * and every stored batch with its reports, and then hands control to the view. The view's calls
 * select a batch, tick reports, edit fields and add or remove batches, and each change raises the
 * view's RequiresSave flag. Save deletes the removed batches, then saves every remaining batch
 * with its reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports;
using Workforce.Views.Interfaces;
using Workforce.Views.ReportEditor;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Edits the report batches of the site's group: each batch's description, payroll files,
    /// recipients and reports (the report models of WorkforceReports). Changes, new and removed
    /// batches are written on Save.
    /// </summary>
    public class ReportBatchPresenter
    {
        private readonly IReportBatchEditorView m_view;
        private readonly IReportBatchManager m_manager;
        private readonly IConfiguration m_configuration;
        // The batches shown, each with the ids of its reports.
        private readonly Dictionary<ReportBatch, List<Guid>> m_batches = new Dictionary<ReportBatch, List<Guid>>();
        /// <summary>
        /// Batches taken out by RemoveBatch; they are deleted on Save and the list is then cleared.
        /// </summary>
        private readonly List<ReportBatch> m_removed = new List<ReportBatch>();
        /// <summary>
        /// The batch whose reports SelectReport edits; while it is null, report ticks are ignored.
        /// </summary>
        private ReportBatch m_selected;

        public ReportBatchPresenter(IReportBatchEditorView view, IReportBatchManager manager, IConfiguration configuration)
        {
            m_view = view;
            m_manager = manager;
            m_configuration = configuration;
        }

        /// <summary>
        /// Every report model (a ReportModel.Report with its ReportAttribute), by name.
        /// </summary>
        public static IEnumerable<ReportDetail> Reports()
        {
            // Scans the assembly that holds ReportCategories, and a Report type with no
            // ReportAttribute is skipped; the filtering and attribute lookups run again each time
            // the result is enumerated.
            return typeof(ReportCategories).Assembly.GetTypes()
                .Where(t => typeof(ReportModel.Report).IsAssignableFrom(t))
                .Select(t => (ReportModel.ReportAttribute)Attribute.GetCustomAttribute(t, typeof(ReportModel.ReportAttribute)))
                .Where(a => a != null)
                .Select(a => new ReportDetail { Id = a.Guid, Name = a.Description })
                .OrderBy(r => r.Name);
        }

        public bool Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                // State from an earlier Display is dropped, so the view and the dictionary start
                // in step.
                m_batches.Clear();
                m_removed.Clear();
                m_selected = null;
                m_view.Clear();
                foreach (ReportDetail report in Reports())
                    m_view.AddReport(report);
                foreach (ReportBatch batch in m_manager.RetrieveList(GroupId))
                {
                    // The report ids are copied into a list so that SelectReport can change them
                    // in place.
                    m_batches.Add(batch, m_manager.RetrieveReports(batch.Id).ToList());
                    m_view.AddReportBatch(batch);
                }
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        private Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        public void SetDescription(ReportBatch batch, string description)
        {
            batch.Description = description;
            m_view.RequiresSave = true;
        }

        public void SetIncludePayrollFiles(ReportBatch batch, bool includePayroll)
        {
            batch.IncludePayroll = includePayroll;
            m_view.RequiresSave = true;
        }

        public void SetRecipients(ReportBatch batch, string recipients)
        {
            batch.Recipients = recipients;
            m_view.RequiresSave = true;
        }

        /// <summary>
        /// Ticks the reports of the batch (none for null).
        /// </summary>
        public void SelectReportBatch(ReportBatch batch)
        {
            m_selected = batch;
            m_view.ResetSelection();
            if (batch == null) return;
            // Throws KeyNotFoundException for a batch that is not in m_batches, such as one
            // already removed.
            foreach (Guid reportId in m_batches[batch])
                m_view.SelectReport(reportId);
        }

        /// <summary>
        /// Adds the report to the selected batch, or takes it out.
        /// </summary>
        public void SelectReport(ReportDetail report, bool selected)
        {
            if (m_selected == null) return;
            List<Guid> reportIds = m_batches[m_selected];
            Guid reportId = new Guid(report.Id);
            // Removing first and adding back only when ticked keeps each id at most once: ticking
            // twice leaves one entry, and unticking an absent id does nothing.
            reportIds.Remove(reportId);
            if (selected) reportIds.Add(reportId);
            m_view.RequiresSave = true;
        }

        public void NewBatch()
        {
            // A new random Id lets the batch be a dictionary key and be saved like a stored batch;
            // the description is a placeholder for the user to change.
            ReportBatch batch = new ReportBatch { Id = Guid.NewGuid(), GroupId = GroupId, Description = "New Batch" };
            m_batches.Add(batch, new List<Guid>());
            m_view.AddReportBatch(batch);
            m_view.RequiresSave = true;
        }

        public void RemoveBatch(ReportBatch batch)
        {
            if (batch == null) return;
            // A batch added and removed before Save is still queued for Delete by its Id.
            m_batches.Remove(batch);
            m_removed.Add(batch);
            m_view.RemoveReportBatch(batch);
            // The selection is cleared whether or not the removed batch was the selected one.
            SelectReportBatch(null);
            m_view.RequiresSave = true;
        }

        public void Save()
        {
            // Deletes come first; then every batch still in the dictionary is saved, whether it
            // changed or not.
            foreach (ReportBatch batch in m_removed)
                m_manager.Delete(batch.Id);
            m_removed.Clear();
            foreach (KeyValuePair<ReportBatch, List<Guid>> batch in m_batches)
                m_manager.Save(batch.Key, batch.Value);
            m_view.RequiresSave = false;
        }
    }
}
