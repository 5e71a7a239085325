using Workforce.LorlaTor.Core;

namespace Workforce.Views.InfoTelPayrollExport
{
    /// <summary>
    /// The InfoTel payroll export: export type, period ending, pay frequency, "include periods
    /// already sent" and the folder the file is written to.
    /// </summary>
    public interface IInfoTelPayrollExportView
    {
        void AttachPresenter(InfoTelPayrollExportPresenter presenter);

        void RemovePresenter();

        bool Display();

        /// <summary>Clears the pay cycles too.</summary>
        void ClearPayPeriods();

        void ClearPayCycles();

        void AddPayrollCycle(PayrollCycle cycle, bool isSelected);

        void AddWeeklyStatus(WeeklyStatus weeklyStatus);

        bool DisplayPrompt(string question, string caption);

        void DisplayWarning(string message, string caption);

        string ExportPath { get; set; }
    }
}
