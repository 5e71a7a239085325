/*
 * Lists wage rates, which a caller fills with Clear and AddWageCategory, and hands all editing to
 * WageCategoryEditorListPresenter. New asks the presenter to edit null, while Edit and a double
 * click pass the selected WageRate. The presenter must be attached before the user can click,
 * since the handlers call it unchecked.
 */
using System.Drawing;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.WageCategoryEditor
{
    /// <summary>
    /// Wage Categories: the wage rates; New, Edit (or a double click) and Close.
    /// </summary>
    public class WageCategoryListView : Form, IWageCategoryListView
    {
        /// <summary>
        /// DisplayMember makes each WageRate appear by its Description.
        /// </summary>
        private readonly ListBox lstCategories = new ListBox { Name = "lstCategories", Dock = DockStyle.Fill, DisplayMember = "Description" };
        private WageCategoryEditorListPresenter m_presenter;

        public WageCategoryListView()
        {
            Text = "Wage Categories";
            Size = new Size(360, 400);
            StartPosition = FormStartPosition.CenterParent;
            ToolStrip tools = new ToolStrip();
            // Passing null to the presenter's Edit is what makes this the New case.
            tools.Items.Add(new ToolStripButton("New", null, (s, e) => m_presenter.Edit(null)) { Name = "toolNew" });
            tools.Items.Add(new ToolStripButton("Edit", null, (s, e) => Edit()) { Name = "toolEdit" });
            tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()) { Name = "toolClose" });
            lstCategories.DoubleClick += (s, e) => Edit();
            // The list is added before the toolbar, so the docked toolbar takes the top and the
            // list fills what remains.
            Controls.Add(lstCategories);
            Controls.Add(tools);
        }

        private void Edit()
        {
            // With nothing selected, both the Edit button and a double click do nothing.
            if (lstCategories.SelectedItem != null)
                m_presenter.Edit((WageRate)lstCategories.SelectedItem);
        }

        public void AttachPresenter(WageCategoryEditorListPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        public new void Display()
        {
            ShowDialog();
        }

        public void Clear()
        {
            lstCategories.Items.Clear();
        }

        public void AddWageCategory(WageRate wageRate)
        {
            lstCategories.Items.Add(wageRate);
        }
    }
}
