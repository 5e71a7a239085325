/*
 * A Windows Forms dialog for searching records and picking one, or several when ticks are on. It
 * holds no records itself: every search, sort, tick and highlight goes to the attached presenter,
 * which calls back through the IHALSelectView methods to build columns, fill rows and mark
 * selections. The updating flag stops those call-backs from being sent to the presenter again as
 * user actions. AttachPresenter must run before the form is shown or any control raises an event.
 */
using System;
using System.Windows.Forms;

namespace RENDALOR.Select
{
    /// <summary>
    /// The record picker: a search box with its search type, the records found in a list whose
    /// column headers sort it, ticks when several records may be picked, and the number that a
    /// calculated column takes for the picked records.
    /// </summary>
    public class HALSelectView : Form, IHALSelectView
    {
        private RENDALORSelectPresenter presenter;
        /// <summary>
        /// When false, the search runs as the text changes and once when the form is first shown.
        /// When true, only the Search button or Enter runs it.
        /// </summary>
        private bool userInitiatedSearch = true;
        /// <summary>
        /// Set while the view itself changes controls, so the change handlers ignore the events
        /// those changes raise.
        /// </summary>
        private bool updating;
        private readonly Label lblDescription = new Label();
        private readonly TextBox txtSearch = new TextBox();
        private readonly Button btnSearch = new Button();
        private readonly CheckBox chkStarting = new CheckBox();
        private readonly NumericUpDown numCalculated = new NumericUpDown();
        private readonly ListView lvRecords = new ListView();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public HALSelectView()
        {
            ClientSize = new System.Drawing.Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            lblDescription.Name = "lblDescription";
            lblDescription.Dock = DockStyle.Top;
            txtSearch.Name = "txtSearch";
            txtSearch.SetBounds(8, 8, 250, 20);
            txtSearch.TextChanged += delegate { if (!userInitiatedSearch && !updating) Search(); };
            btnSearch.Name = "btnSearch";
            btnSearch.Text = "Search";
            btnSearch.SetBounds(264, 6, 75, 23);
            btnSearch.Click += delegate { Search(); };
            chkStarting.Name = "chkStarting";
            chkStarting.Text = "Starts with";
            chkStarting.SetBounds(346, 8, 90, 20);
            chkStarting.CheckedChanged += delegate
            {
                // The guard stops a tick made by SetSearchType from being sent back to the
                // presenter.
                if (!updating) presenter.SetSearchType(chkStarting.Checked ? SQLFilterType.Starting : SQLFilterType.Containing);
            };
            numCalculated.Name = "numCalculated";
            numCalculated.SetBounds(440, 8, 70, 20);
            // A maximum of int.MaxValue keeps the cast to int in the ValueChanged handler from
            // overflowing.
            numCalculated.Maximum = int.MaxValue;
            numCalculated.Value = 1;
            // The handler is attached after Value is set to 1, so that first assignment does not
            // call the presenter.
            numCalculated.ValueChanged += delegate { presenter.CalculatedOnValue = (int)numCalculated.Value; };
            Panel top = new Panel { Dock = DockStyle.Top, Height = 36 };
            top.Controls.AddRange(new Control[] { txtSearch, btnSearch, chkStarting, numCalculated });

            lvRecords.Name = "lvRecords";
            lvRecords.Dock = DockStyle.Fill;
            lvRecords.View = System.Windows.Forms.View.Details;
            lvRecords.FullRowSelect = true;
            lvRecords.HideSelection = false;
            // Each column's Tag holds the field Id set in AddColumn, so the presenter sorts by
            // field, not by column position.
            lvRecords.ColumnClick += delegate(object sender, ColumnClickEventArgs e) { presenter.Sort((int)lvRecords.Columns[e.Column].Tag); };
            lvRecords.ItemCheck += lvRecords_ItemCheck;
            lvRecords.SelectedIndexChanged += lvRecords_SelectedIndexChanged;
            // Double-click accepts only in single-pick mode with a row highlighted. PerformClick
            // closes the dialog with OK because of the button's DialogResult.
            lvRecords.DoubleClick += delegate { if (!lvRecords.CheckBoxes && lvRecords.SelectedIndices.Count > 0) btnOK.PerformClick(); };

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.SetBounds(352, 6, 75, 23);
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(436, 6, 75, 23);
            Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            bottom.Controls.AddRange(new Control[] { btnOK, btnCancel });

            // Docking runs from the last control added back to the first. The bottom panel docks
            // first, the label then takes the top edge, the search panel sits under it, and the
            // list, added first, fills what is left.
            Controls.Add(lvRecords);
            Controls.Add(top);
            Controls.Add(lblDescription);
            Controls.Add(bottom);
            // Enter runs a search instead of closing the dialog; Esc cancels it.
            AcceptButton = btnSearch;
            CancelButton = btnCancel;
            Shown += delegate { if (!userInitiatedSearch) Search(); };
        }

        private void Search()
        {
            try
            {
                // Only database errors become a message box; any other exception from the
                // presenter propagates.
                presenter.Execute(txtSearch.Text);
            }
            catch (System.Data.Common.DbException e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lvRecords_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // Returns when the view itself is ticking rows. The flag is also held while the
            // presenter runs, so its calls back into the view start no second round.
            if (updating) return;
            updating = true;
            try
            {
                // ItemCheck fires before the tick changes, so e.NewValue, not the item's Checked,
                // is the state to send.
                if (e.NewValue == CheckState.Checked) presenter.SelectRecord(e.Index);
                else presenter.RemoveSelectedRecord(e.Index);
            }
            finally
            {
                updating = false;
            }
        }

        private void lvRecords_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With ticks the ticks are the selection; without, the one highlighted row is.
            if (updating || lvRecords.CheckBoxes) return;
            updating = true;
            try
            {
                // The index is -1 when the highlight was removed; the presenter's selection is
                // then reset and left empty.
                int index = lvRecords.SelectedIndices.Count > 0 ? lvRecords.SelectedIndices[0] : -1;
                presenter.ResetSelection();
                if (index >= 0) presenter.SelectRecord(index);
            }
            finally
            {
                updating = false;
            }
        }

        public bool Display()
        {
            // True only when the form closed through OK, by the button or a double-click.
            return ShowDialog() == DialogResult.OK;
        }

        public void BeginUpdate()
        {
            // Paired with EndUpdate; the list is not repainted between the two while rows are
            // added.
            lvRecords.BeginUpdate();
        }

        public void EndUpdate()
        {
            lvRecords.EndUpdate();
        }

        public void Clear()
        {
            lvRecords.Items.Clear();
        }

        public void AddItem(SQLFilterResult Result)
        {
            ListViewItem item = new ListViewItem();
            // Fill reads the current columns, so columns must be added before items.
            Fill(item, Result);
            lvRecords.Items.Add(item);
        }

        public void UpdateItem(int Index, SQLFilterResult Result)
        {
            Fill(lvRecords.Items[Index], Result);
        }

        /// <summary>
        /// The record's values in the order of the columns (each column's Tag is its field's Id).
        /// </summary>
        private void Fill(ListViewItem item, SQLFilterResult result)
        {
            // Clearing first lets UpdateItem refill a row that already has cells. The first
            // column's text goes into item.Text, which is the row's first cell.
            item.SubItems.Clear();
            for (int c = 0; c < lvRecords.Columns.Count; c++)
            {
                int fieldId = (int)lvRecords.Columns[c].Tag;
                // Values are matched by field Id, so a result's Fields may be in any order.
                string text = result.Fields.Find(v => v.Field.Id == fieldId).ToString();
                if (c == 0) item.Text = text;
                else item.SubItems.Add(text);
            }
            // The Tag keeps the whole result with its row.
            item.Tag = result;
        }

        public void SetSearchType(SQLFilterType SearchType)
        {
            updating = true;
            chkStarting.Checked = SearchType == SQLFilterType.Starting;
            updating = false;
        }

        public void SelectRecord(int Index)
        {
            // The previous flag is restored, not cleared, so if a handler already holds it, it
            // stays set until that handler's finally.
            bool wasUpdating = updating;
            updating = true;
            if (lvRecords.CheckBoxes) lvRecords.Items[Index].Checked = true;
            else lvRecords.Items[Index].Selected = true;
            updating = wasUpdating;
        }

        public void RemoveSelectedRecord(int Index)
        {
            bool wasUpdating = updating;
            updating = true;
            // Both the tick and the highlight are cleared, so this works in either mode.
            lvRecords.Items[Index].Checked = false;
            lvRecords.Items[Index].Selected = false;
            updating = wasUpdating;
        }

        public void ClearSelection()
        {
            // Clears ticks and highlights on every row without any of the resulting events
            // reaching the presenter.
            bool wasUpdating = updating;
            updating = true;
            foreach (ListViewItem item in lvRecords.Items)
            {
                item.Checked = false;
                item.Selected = false;
            }
            updating = wasUpdating;
        }

        public void AddColumn(int FieldId, string ColumnName, int MinimumSize, int SuggestedSize)
        {
            // The sizes are in characters; a field with no size is as wide as its heading.
            int size = Math.Max(MinimumSize, SuggestedSize);
            // Example: MinimumSize 5 and SuggestedSize 12 give 12 * 7 = 84 pixels. Both 0 with the
            // heading "Name" give 4 * 7 = 28.
            ColumnHeader column = lvRecords.Columns.Add(ColumnName, (size > 0 ? size : ColumnName.Length) * 7);
            column.Tag = FieldId;
        }

        public void ClearColumns()
        {
            lvRecords.Columns.Clear();
        }

        public void SetSearchText(string SearchText)
        {
            updating = true;
            txtSearch.Text = SearchText;
            updating = false;
        }

        public void SetUserInitatedSearch(bool Enabled)
        {
            userInitiatedSearch = Enabled;
        }

        public void DisplayNumericUpdater(bool Enabled)
        {
            numCalculated.Visible = Enabled;
        }

        public void EnableMultiSelect(bool Enabled)
        {
            // Ticks and multiple highlight are switched together. With CheckBoxes on,
            // SelectedIndexChanged stops reaching the presenter and the ticks carry the selection.
            lvRecords.CheckBoxes = Enabled;
            lvRecords.MultiSelect = Enabled;
        }

        public void AttachPresenter(RENDALORSelectPresenter Presenter)
        {
            presenter = Presenter;
        }

        public void SetTitle(string Title)
        {
            Text = Title;
        }

        public void SetDescription(string Description)
        {
            lblDescription.Text = Description;
        }
    }
}
