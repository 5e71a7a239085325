/*
 * A disposable view that shows a label and description text for a report.
 */
using System;

namespace ReportModel {
    public interface IReportInfoView : IDisposable {
        void SetDescription(string text);
        void SetLabel(string label);
        void Display();
    }
}
