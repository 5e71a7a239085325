/*
 * Defines the view contract for running a report, and a presenter that attaches itself to the view
 * only for the duration of one run. The presenter owns the view and disposes it.
 */
using System;

namespace ReportModel {
    public interface IReportViewer : IDisposable {
        void DisplayProperties();
        void AttachPresenter(ReportViewerPresenter presenter);
        void RemovePresenter();
        void ExecuteReport(Report report);
    }

    public class ReportViewerPresenter : IDisposable {
        private IReportViewer m_view;

        public ReportViewerPresenter(IReportViewer view) {
            // Checked here so that Display and Dispose can call the view without null checks.
            if (view == null) throw new ArgumentNullException("view");
            m_view = view;
        }

        /// <summary>
        /// The finally block detaches the presenter even when ExecuteReport throws, so the view
        /// never keeps a stale presenter.
        /// </summary>
        public void Display(Report report) {
            m_view.AttachPresenter(this);
            try {
                m_view.ExecuteReport(report);
            } finally {
                m_view.RemovePresenter();
            }
        }

        /// <summary>
        /// Disposing the presenter also disposes the view it was given.
        /// </summary>
        public void Dispose() {
            m_view.Dispose();
        }
    }
}
