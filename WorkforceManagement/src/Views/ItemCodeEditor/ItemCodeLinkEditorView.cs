/*
 * Dialog for a group's payroll item codes and the pay items each one pays. The presenter fills the
 * code and pay item lists and sets the ticks through the view's public methods, while every edit
 * in the view, to a code's text or a pay item's tick, goes straight to the presenter for the code
 * selected in lstCodes. The m_loading flag separates the view's own filling of the controls from
 * the user's edits, and RequiresSave decides whether closing asks to save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.ItemCodeEditor
{
    /// <summary>
    /// Payroll Item Codes: the group's codes on the left (code and description edited below), and
    /// a tick per pay item that the chosen code pays; New, Remove, Save and Close.
    /// </summary>
    public class ItemCodeLinkEditorView : Form, IItemCodeLinkEditorView
    {
        private readonly ListBox lstCodes = new ListBox { Name = "lstCodes", Dock = DockStyle.Fill, DisplayMember = "Code" };
        private readonly TextBox txtCode = new TextBox { Name = "txtCode", Dock = DockStyle.Top, MaxLength = 20 };
        private readonly TextBox txtDescription = new TextBox { Name = "txtDescription", Dock = DockStyle.Top, MaxLength = 100 };
        private readonly CheckedListBox lstPayItems = new CheckedListBox { Name = "lstPayItems", Dock = DockStyle.Fill, DisplayMember = "Description", CheckOnClick = true };
        private ItemCodeLinkEditorPresenter m_presenter;
        /// <summary>
        /// True while the view itself writes the boxes for a newly selected code, so the
        /// TextChanged and ItemCheck events that writing raises are not sent back as edits.
        /// </summary>
        private bool m_loading;

        public ItemCodeLinkEditorView()
        {
            Text = "Payroll Item Codes";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            Panel left = new Panel { Dock = DockStyle.Left, Width = 220 };
            left.Controls.Add(lstCodes);
            left.Controls.Add(txtDescription);
            left.Controls.Add(new Label { Text = "Description", Dock = DockStyle.Top, Height = 18 });
            left.Controls.Add(txtCode);
            left.Controls.Add(new Label { Text = "Code", Dock = DockStyle.Top, Height = 18 });
            ToolStrip tools = new ToolStrip();
            // The new code from the presenter becomes the selection, which loads its text boxes
            // and ticks.
            tools.Items.Add(new ToolStripButton("New", null, (s, e) => lstCodes.SelectedItem = m_presenter.NewItemCode()) { Name = "toolNew" });
            tools.Items.Add(new ToolStripButton("Remove", null, (s, e) => { if (Selected != null) m_presenter.RemoveItemCode(Selected); }) { Name = "toolRemove" });
            tools.Items.Add(new ToolStripButton("Save", null, (s, e) => m_presenter.Save()) { Name = "toolSave" });
            tools.Items.Add(new ToolStripButton("Close", null, (s, e) => Close()) { Name = "toolClose" });
            Controls.Add(lstPayItems);
            Controls.Add(left);
            Controls.Add(tools);

            // Sets m_loading around the text box writes and SelectItemCode, so anything they or
            // the presenter change in this view while selecting is not taken for a user edit.
            lstCodes.SelectedIndexChanged += (s, e) =>
            {
                m_loading = true;
                txtCode.Text = Selected == null ? string.Empty : Selected.Code;
                txtDescription.Text = Selected == null ? string.Empty : Selected.Description;
                m_presenter.SelectItemCode(Selected);
                m_loading = false;
            };
            txtCode.TextChanged += (s, e) =>
            {
                if (m_loading || Selected == null) return;
                m_presenter.SetCode(Selected, txtCode.Text);
                // Putting the same object back at its index makes the list redraw it with the new
                // code.
                lstCodes.Items[lstCodes.SelectedIndex] = Selected;
            };
            txtDescription.TextChanged += (s, e) => { if (!m_loading && Selected != null) m_presenter.SetDescription(Selected, txtDescription.Text); };
            lstPayItems.ItemCheck += (s, e) =>
            {
                if (!m_loading && Selected != null)
                    m_presenter.SetLink(Selected, ((ICode)lstPayItems.Items[e.Index]).Id, e.NewValue == CheckState.Checked);
            };
            FormClosing += (s, e) =>
            {
                // Asks only when RequiresSave is set; No closes without saving, and Yes with a
                // failed save keeps the window open.
                if (RequiresSave && DisplayPrompt("Save the changes to the item codes?", Text) && !m_presenter.Save())
                    e.Cancel = true;
            };
        }

        /// <summary>
        /// Null when nothing is selected or the selected item is not an ItemCode.
        /// </summary>
        private ItemCode Selected
        {
            get { return lstCodes.SelectedItem as ItemCode; }
        }

        public void AttachPresenter(ItemCodeLinkEditorPresenter presenter)
        {
            m_presenter = presenter;
        }

        public void RemovePresenter()
        {
            m_presenter = null;
        }

        /// <summary>
        /// Blocks until the window closes and always returns true.
        /// </summary>
        public bool Display()
        {
            ShowDialog();
            return true;
        }

        public bool DisplayPrompt(string text, string caption)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void DisplayWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public bool RequiresSave { get; set; }

        public void Clear()
        {
            lstCodes.Items.Clear();
            lstPayItems.Items.Clear();
        }

        public void AddItemCode(ItemCode code)
        {
            lstCodes.Items.Add(code);
        }

        public void RemoveItemCode(ItemCode code)
        {
            lstCodes.Items.Remove(code);
        }

        public void AddPayItem(ICode payItem)
        {
            lstPayItems.Items.Add(payItem);
        }

        public void ShowLinks(IEnumerable<Guid> links)
        {
            // Ticks each pay item whose Id is in links and clears the rest, e.g. links holding
            // only the second item's Id leaves just that item ticked.
            for (int i = 0; i < lstPayItems.Items.Count; i++)
                lstPayItems.SetItemChecked(i, links.Contains(((ICode)lstPayItems.Items[i]).Id));
        }
    }
}
