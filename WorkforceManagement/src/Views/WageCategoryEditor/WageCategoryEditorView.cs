/*
 * Edits one wage category in a modal dialog, which a caller reads and writes through plain
 * properties. The derivation combo lists the WageRateDerivationMethod values. Choosing
 * BaseWageRate enables the base-category and loading inputs, and choosing JuniorClassification
 * enables the junior-classification combo. A caller fills the two lookup combos with
 * AddWageCategory and AddWageClassification before SetDerivation, which can only select items
 * already in them. The classifications grid is loaded from a list of objects and read back as
 * those same objects edited in place, plus a new object for each row the user added.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;

namespace WorkforceManagement.Views.WageCategoryEditor
{
    /// <summary>
    /// A wage category: description, active, open age, its derivation (own rates, a loading on a
    /// base category, or a junior classification) and its classifications (description, category,
    /// rate); OK and Cancel.
    /// </summary>
    public class WageCategoryEditorView : Form, IWageCategoryEditorView, IWageRateDerivationControl
    {
        private readonly TextBox txtDescription = new TextBox { Name = "txtDescription", Dock = DockStyle.Fill };
        private readonly CheckBox chkActive = new CheckBox { Name = "chkActive", Text = "Active" };
        /// <summary>
        /// The range is 0 to 99. Setting OpenAge to a value outside that range makes NumericUpDown
        /// throw.
        /// </summary>
        private readonly NumericUpDown numOpenAge = new NumericUpDown { Name = "numOpenAge", Maximum = 99 };
        private readonly ComboBox cmbMethod = new ComboBox { Name = "cmbMethod", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private readonly ComboBox cmbBaseRate = new ComboBox { Name = "cmbBaseRate", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, DisplayMember = "Description" };
        /// <summary>
        /// A percentage with two decimal places, from -100 to 1000.
        /// </summary>
        private readonly NumericUpDown numLoading = new NumericUpDown { Name = "numLoading", DecimalPlaces = 2, Maximum = 1000, Minimum = -100 };
        /// <summary>
        /// FormattingEnabled lets the Format handler below set the text of each item.
        /// </summary>
        private readonly ComboBox cmbJunior = new ComboBox { Name = "cmbJunior", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill, FormattingEnabled = true };
        private readonly DataGridView grdClassifications = new DataGridView { Name = "grdClassifications", Dock = DockStyle.Fill, AllowUserToAddRows = true };

        public WageCategoryEditorView()
        {
            Text = "Wage Category";
            Size = new Size(520, 480);
            StartPosition = FormStartPosition.CenterParent;
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Top, ColumnCount = 2, Height = 200, Padding = new Padding(6) };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each pair is a label text and its input control. The pairs fill the two-column table
            // one row at a time.
            foreach (var row in new Tuple<string, Control>[] { Tuple.Create("Description:", (Control)txtDescription), Tuple.Create("", (Control)chkActive),
                Tuple.Create("Open age:", (Control)numOpenAge), Tuple.Create("Derived from:", (Control)cmbMethod), Tuple.Create("Base category:", (Control)cmbBaseRate),
                Tuple.Create("Loading %:", (Control)numLoading), Tuple.Create("Junior classification:", (Control)cmbJunior) })
            {
                layout.Controls.Add(new Label { Text = row.Item1, AutoSize = true, Anchor = AnchorStyles.Left }, 0, layout.RowCount);
                // RowCount is read for the label and then increased for the control, so both land
                // on the same row and the next pair goes on the next row. Description lands on row
                // 0, the Active box on row 1 and the junior combo on row 6.
                layout.Controls.Add(row.Item2, 1, layout.RowCount++);
            }
            grdClassifications.Columns.Add("Description", "Classification");
            // The typed columns make the grid convert what is typed into int and decimal values,
            // which Classifications then reads back.
            grdClassifications.Columns.Add(new DataGridViewTextBoxColumn { Name = "Category", HeaderText = "Category", ValueType = typeof(int) });
            grdClassifications.Columns.Add(new DataGridViewTextBoxColumn { Name = "Rate", HeaderText = "Rate", ValueType = typeof(decimal) });
            grdClassifications.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Button btnOk = new Button { Name = "btnOk", Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // The grid, docked to fill, is added first, so the top layout and the bottom buttons
            // are placed before it and it takes the space between them.
            Controls.Add(grdClassifications);
            Controls.Add(layout);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;

            // The items are the boxed enum values, so DerivationMethod can cast SelectedItem
            // straight back.
            cmbMethod.Items.AddRange(Enum.GetValues(typeof(WageRateDerivationMethod)).Cast<object>().ToArray());
            cmbMethod.SelectedIndexChanged += (s, e) =>
            {
                // Any method other than these two, including None, disables both sets of inputs.
                EnableWageCategory = DerivationMethod == WageRateDerivationMethod.BaseWageRate;
                EnableWageClassification = DerivationMethod == WageRateDerivationMethod.JuniorClassification;
            };
            cmbJunior.Format += (s, e) =>
            {
                WageClassification classification = (WageClassification)e.ListItem;
                // Puts the classification's wage rate first when it has one, as in Adult - Level
                // 1. Without a rate, only the classification's own description shows.
                e.Value = (classification.WageRate == null ? string.Empty : classification.WageRate.Description + " - ") + classification.Description;
            };
        }

        public new bool Display()
        {
            return ShowDialog() == DialogResult.OK;
        }

        public void DisplayWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public string Description
        {
            get { return txtDescription.Text; }
            set { txtDescription.Text = value; }
        }

        public bool IsActive
        {
            get { return chkActive.Checked; }
            set { chkActive.Checked = value; }
        }

        public int OpenAge
        {
            // Value is a decimal, and the cast to int drops any fraction.
            get { return (int)numOpenAge.Value; }
            set { numOpenAge.Value = value; }
        }

        public decimal Loading
        {
            get { return numLoading.Value; }
            set { numLoading.Value = value; }
        }

        public bool EnableWageCategory
        {
            get { return cmbBaseRate.Enabled; }
            // The loading only applies to a base category, so one switch enables or disables both
            // inputs.
            set { cmbBaseRate.Enabled = numLoading.Enabled = value; }
        }

        public bool EnableWageClassification
        {
            get { return cmbJunior.Enabled; }
            set { cmbJunior.Enabled = value; }
        }

        public void AddWageClassification(WageClassification wageClassification)
        {
            cmbJunior.Items.Add(wageClassification);
        }

        public void AddWageCategory(WageRate wageRate)
        {
            cmbBaseRate.Items.Add(wageRate);
        }

        public void ClearWageCategory()
        {
            cmbBaseRate.Items.Clear();
        }

        public void ClearClassifications()
        {
            cmbJunior.Items.Clear();
        }

        public void SetDerivation(WageRateDerivationMethod method, WageRate baseWageRate, WageClassification juniorWageClassification)
        {
            // Setting the method raises SelectedIndexChanged, which sets the enabled state for
            // that method. The base and junior selections are still made even when their combos
            // end up disabled.
            cmbMethod.SelectedItem = method;
            cmbBaseRate.SelectedItem = baseWageRate;
            cmbJunior.SelectedItem = juniorWageClassification;
        }

        public WageClassification JuniorWageClassification
        {
            get { return cmbJunior.SelectedItem as WageClassification; }
        }

        public WageRate BaseWageRate
        {
            get { return cmbBaseRate.SelectedItem as WageRate; }
        }

        public WageRateDerivationMethod DerivationMethod
        {
            // With nothing selected, the method reads as None.
            get { return cmbMethod.SelectedItem == null ? WageRateDerivationMethod.None : (WageRateDerivationMethod)cmbMethod.SelectedItem; }
        }

        /// <summary>A row a classification; a row's Tag keeps the classification it shows.</summary>
        public IList<WageClassification> Classifications
        {
            get
            {
                // Commits a cell that is still being edited, so its typed value is included in
                // what is read.
                grdClassifications.EndEdit();
                return grdClassifications.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r =>
                {
                    // Rows loaded by the setter carry their classification in Tag and are updated
                    // in place. A row the user added has no Tag and produces a new
                    // WageClassification.
                    WageClassification classification = r.Tag as WageClassification ?? new WageClassification();
                    classification.Description = Convert.ToString(r.Cells[0].Value);
                    // An empty cell reads as null and becomes 0, for the category and for the rate
                    // alike.
                    classification.Category = Convert.ToInt32(r.Cells[1].Value ?? 0);
                    classification.Rate = Convert.ToDecimal(r.Cells[2].Value ?? 0m);
                    return classification;
                }).ToList();
            }
            set
            {
                // Rows.Clear keeps the grid's blank new-row line, which the getter skips.
                grdClassifications.Rows.Clear();
                foreach (WageClassification classification in value)
                    grdClassifications.Rows[grdClassifications.Rows.Add(classification.Description, classification.Category, classification.Rate)].Tag = classification;
            }
        }
    }
}
