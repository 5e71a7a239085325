using Workforce.LorlaTor.Core;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// A payroll export screen: the period ending (processed weeks), the pay cycle, "include
    /// periods already sent" and the file.
    /// </summary>
    public interface IPayrollExportView
    {
        bool Display();

        void RemovePresenter();

        bool DisplayPrompt(string question, string caption);

        void DisplayWarning(string warning, string caption);

        void ClearPayPeriods();

        void ClearPayCycles();

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);

        void AddPayrollCycle(PayrollCycle cycle, bool isSelected);

        void SetIsProcessedPayrollDisplayed(bool display);

        string ExportFileName { get; set; }
    }
}
