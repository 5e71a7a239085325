using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The Clubline export: export type, period ending, pay cycle, "include periods already sent"
    /// and the file.
    /// </summary>
    public interface IClublineExportView
    {
        bool Display();

        void AttachPresenter(ClublineExportPresenter presenter);

        void RemovePresenter();

        string ExportFilename { get; set; }

        void AddPayrollCycle(PayrollCycle cycle, bool isSelected);

        void ClearPayCycles();

        void ClearPayPeriods();

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);

        void DisplayWarning(string text, string caption);

        void SetIsProcessedPayrollDisplayed(bool value);
    }
}
