/*
 * Sets the shared payroll export form's title and its save-dialog filter for this export and hands
 * it the presenter. All other behaviour comes from PayrollExportForm.
 */
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Views.PayrollExport;

namespace WorkforceManagement.Views.MyobPowerPayExport
{
    /// <summary>
    /// The MYOB PowerPay export screen.
    /// </summary>
    public class MyobPowerPayExportView : PayrollExportForm, IMyobPowerPayExportView
    {
        public MyobPowerPayExportView()
            : base("MYOB PowerPay Export", "Time transactions (TIMETRAN.CSV)|*.csv|All files|*.*")
        {
        }

        /// <summary>
        /// Stores the presenter in the base form, whose change and OK handlers call it, so it must
        /// be attached before Display.
        /// </summary>
        public void AttachPresenter(MyobPowerPayExportPresenter presenter)
        {
            Attach(presenter);
        }
    }
}
