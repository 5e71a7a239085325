/*
 * Adds ADP's company code and batch id to the inherited payroll export form and keeps the
 * presenter's values in step with the two boxes. Each keystroke writes the box's text to the
 * presenter once one is attached; typing before AttachPresenter is not passed on.
 */
using System.Windows.Forms;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;
using WorkforceManagement.Views.PayrollExport;

namespace WorkforceManagement.Views.AdpPayrollExport
{
    /// <summary>
    /// The ADP export: the payroll export screen with ADP's company code and batch id.
    /// </summary>
    public class AdpPayrollExportView : PayrollExportForm, IAdpPayrollExportView
    {
        private readonly TextBox txtCompanyCode = new TextBox { Name = "txtCompanyCode", MaxLength = 3, Width = 60 };
        private readonly TextBox txtBatchId = new TextBox { Width = 60 };
        private AdpPayrollExportPresenter m_presenter;

        public AdpPayrollExportView()
            : base("ADP Payroll Export", "ADP paydata (*.csv)|*.csv|All files|*.*")
        {
            AddRow("Company Code:", txtCompanyCode);
            AddRow("Batch ID:", txtBatchId);
            txtCompanyCode.TextChanged += (s, e) => { if (m_presenter != null) m_presenter.CompanyCode = txtCompanyCode.Text; };
            txtBatchId.TextChanged += (s, e) => { if (m_presenter != null) m_presenter.BatchId = txtBatchId.Text; };
        }

        public void AttachPresenter(AdpPayrollExportPresenter presenter)
        {
            m_presenter = presenter;
            Attach(presenter);
            // Runs after m_presenter is set, so the TextChanged it raises writes the same batch id
            // straight back to the presenter.
            txtBatchId.Text = presenter.BatchId;
        }
    }
}
