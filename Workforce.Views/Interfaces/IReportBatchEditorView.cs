using System;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;
using Workforce.Views.ReportEditor;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The report batch editor: the batches (description, payroll files, recipients) and a
    /// Selected check per report for the batch under the cursor.
    /// </summary>
    public interface IReportBatchEditorView
    {
        void AttachPresenter(ReportBatchPresenter presenter);

        void RemovePresenter();

        /// <summary>Empties both lists; nothing to save.</summary>
        void Clear();

        bool DisplayPrompt(string text, string caption);

        bool RequiresSave { get; set; }

        void AddReportBatch(ReportBatch batch);

        void RemoveReportBatch(ReportBatch batch);

        void AddReport(ReportDetail report);

        /// <summary>Ticks the report with this id.</summary>
        void SelectReport(Guid reportId);

        /// <summary>Unticks every report.</summary>
        void ResetSelection();

        /// <summary>Shows the screen until the user closes it; true when closed with OK or Exit.</summary>
        bool Display();
    }
}
