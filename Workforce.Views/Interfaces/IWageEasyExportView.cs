using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The WageEasy export: export type, period ending, payroll cycle (the view's own list),
    /// options and the file.
    /// </summary>
    public interface IWageEasyExportView
    {
        bool Display();

        void AttachPresenter(WageEasyExportPresenter presenter);

        void RemovePresenter();

        bool DisplayPrompt(string text, string title);

        string ExportFileName { get; set; }

        void ClearPayPeriods();

        void ClearPayCycles();

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);
    }
}
