using Workforce.LorlaTor.Core;

namespace Workforce.Views.XeroPayrollExport
{
    /// <summary>
    /// The Xero payroll export: export type (employees or timesheets), period ending, pay
    /// frequency and the employee options.
    /// </summary>
    public interface IXeroPayrollExportView
    {
        void AttachPresenter(XeroPayrollExportPresenter presenter);

        void RemovePresenter();

        bool Display();

        bool DisplayPrompt(string question, string caption);

        void DisplayWarning(string message, string caption);

        void ClearPayPeriods();

        void ClearPayCycles();

        void AddPayrollCycle(PayrollCycle cycle, bool isSelected);

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);

        void SetIsTerminatedEmployeeIncluded(bool value);

        void SetIsUpdatingExistingRecords(bool value);
    }
}
