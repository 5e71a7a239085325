using Workforce.LorlaTor.Core;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// The Xero payroll import: import type (item codes or payroll), period ending, pay frequency.
    /// </summary>
    public interface IXeroPayrollImportView
    {
        void AttachPresenter(XeroPayrollImportPresenter presenter);

        void RemovePresenter();

        bool Display();

        bool DisplayPrompt(string text, string caption);

        void DisplayWarning(string message, string caption);

        void EnableWaitCursor();

        void DisableWaitCursor();

        void ClearPayPeriods();

        void ClearPayCycles();

        void AddPayrollCycle(PayrollCycle cycle, bool isSelected);

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);

        bool CanRunImport { get; set; }
    }
}
