/*
 * A modal editor that lists configuration properties in a four-column C1FlexGrid and sends every
 * value change to an attached ConfigurationPresenter. The presenter feeds it through Clear,
 * AddPropertyGroup, Group or AlphaSort, and the radio buttons ask the presenter to regroup or
 * re-sort. Each grid row carries its Property in UserData, which the draw, editor, button and edit
 * handlers read to mask passwords, pick a combo list, open a colour dialog or cycle a value. Only
 * column 3 holds values: selection is forced there and edits elsewhere are cancelled. Window size
 * and state are read from the registry at construction and written back on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Workforce.LorlaTor.Core;
using WorkforceManagement.Core;
using Workforce.Views.Core;
using Workforce.Views.Interfaces;
using RENDALOR.Configuration;
using Workforce.Views.Presenters;

namespace WorkforceManagement.Views.ConfigurationEditor
{
	public partial class ConfigurationView : Form, IConfigurationView
	{
		#region Variables.
		/// <summary>
		/// Built in code rather than by the designer; docked into panel3 and configured by the
		/// constructor.
		/// </summary>
		private C1FlexGrid grid;
        /// <summary>
        /// Set only through AttachPresenter; the event handlers dereference it without a null
        /// check, so it must be attached before the form is shown.
        /// </summary>
        private ConfigurationPresenter m_presenter;
        /// <summary>
        /// Per-user registry store for the window geometry, read in the constructor and written in
        /// ConfigurationView_FormClosing.
        /// </summary>
        private IConfiguration formSettings;
		#endregion

		public ConfigurationView()
		{
            // Set before InitializeComponent adds the child controls, so any that don't set their
            // own font pick this one up.
            Font = WorkforceManagement.Core.FontHelper.Default;
			InitializeComponent();
            Icon = IconHandler.ExtractSmallIconFromLibrary(Application.ExecutablePath);
		    formSettings = new RegistryConfiguration(Microsoft.Win32.Registry.CurrentUser, RegistryDefault.DefaultViewStorage("ConfigurationView"));
            // Fallbacks apply on first use, before FormClosing has saved anything; a WindowState
            // of 0 casts to FormWindowState.Normal.
            this.Height = formSettings.GetInt("Height", 614);
            this.Width = formSettings.GetInt("Width", 519);
            this.WindowState = (FormWindowState)formSettings.GetInt("WindowState", 0);
            grid = new C1FlexGrid();
			grid.Parent = panel3;
			grid.Dock = DockStyle.Fill;
			// Setup must run before the grid options below, since it creates the four columns that
			// Tree.Column and the column-3 handlers refer to.
			Setup();
			grid.AllowSorting = AllowSortingEnum.None;
			grid.AllowMerging = AllowMergingEnum.Spill;
			grid.AllowResizing = AllowResizingEnum.Columns;
			grid.AutoResize = false;
			grid.SubtotalPosition = SubtotalPositionEnum.AboveData;
			grid.AllowEditing = true;
			grid.SelectionMode = SelectionModeEnum.Cell;
			grid.BeforeResizeColumn += new RowColEventHandler(grid_BeforeResizeColumn);
			grid.BeforeRowColChange += new RangeEventHandler(grid_BeforeRowColChange);
			grid.MouseDoubleClick +=new MouseEventHandler(grid_MouseDoubleClick);
			grid.KeyDown += new KeyEventHandler(grid_KeyDown);
			grid.StartEdit += new RowColEventHandler(grid_StartEdit);
			grid.AfterEdit += new RowColEventHandler(grid_AfterEdit);
            grid.CellButtonClick += new RowColEventHandler(grid_CellButtonClick);
            grid.SetupEditor += new RowColEventHandler(grid_SetupEditor);
		    grid.ShowCursor = true;
            // Owner drawing is needed so grid_OwnerDrawCell can replace password text at paint
            // time without altering the stored cell value.
            grid.DrawMode = DrawModeEnum.OwnerDraw;
		    grid.OwnerDrawCell += new OwnerDrawCellEventHandler(grid_OwnerDrawCell);
            // Double-click is handled by grid_MouseDoubleClick instead, so the grid's own combo
            // cycling is switched off to avoid changing the value twice.
            grid.EditOptions &= ~EditFlags.CycleOnDoubleClick;
            grid.Tree.Style = TreeStyleFlags.Symbols;
            grid.Tree.Column = 0;
            grid.Resize += new EventHandler(grid_Resize);
			// Subtotal0 is the style of the level-0 node rows that Group inserts as group headers,
			// drawn bold on the button face colour.
			CellStyle cs = grid.Styles[CellStyleEnum.Subtotal0];
			cs.BackColor = SystemColors.ButtonFace;
			cs.ForeColor = Color.Black;
			cs.Font = new Font(cs.Font, FontStyle.Bold);
        }

        void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Only value cells of data rows are masked; row 0 is the fixed header and column 3
            // holds the values.
            if (e.Row >= grid.Rows.Fixed && e.Col == 3)
            {
                Property p = (grid.Rows[e.Row].UserData as Property);
                if (p != null)
                {
                    if (p.PasswordChar != char.MinValue)
                    {
                        // Only the painted text changes, keeping its length: a stored value
                        // "secret" is drawn as "******".
                        e.Text = new string('*', e.Text.Length);
                    }
                }
            }
        }

        void grid_SetupEditor(object sender, RowColEventArgs e)
        {
            TextBox editedTextBox = grid.Editor as TextBox; 
            if (editedTextBox != null)
            {
                Property p = (grid.Rows[e.Row].UserData as Property);
                if (p != null)
                {
                    // For password properties the shared TextBox editor masks input and starts
                    // empty, so the old value is never shown and the user types a new one.
                    if (p.PasswordChar != char.MinValue)
                    {
                        editedTextBox.PasswordChar = p.PasswordChar;
                        editedTextBox.Text = string.Empty;
                    }
                    else
                    {
                        // Clears the mask for ordinary properties, so a non-password row shows
                        // plain text in the editor.
                        editedTextBox.PasswordChar = char.MinValue;
                    }
                }
            }
        }

        #region IConfigurationView Members

        public void Display()
        {
            // Modal; returns once DialogResult is set by OK, Cancel or the toolbar Close button.
            ShowDialog();
        }

        void grid_CellButtonClick(object sender, RowColEventArgs e)
        {
            Row r = grid.Rows[e.Row];
            Property p = r.UserData as Property;
            if (p != null)
            {
                // Colour and host-editor rows get a cell button because grid_BeforeEdit sets the
                // combo list to "...", and that button raises this event.
                if (p.PropertyEditor == PropertyEditorType.Color)
                {
                    if (!string.IsNullOrEmpty(p.Value))
                        colorDialog1.Color = Color.FromArgb(Convert.ToInt32(p.Value));
                    if (colorDialog1.ShowDialog() == DialogResult.OK)
                    {
                        if (p != null)
                        {
                            // The cell shows whatever the presenter returns, which may differ from
                            // the string sent, and the cell background is tinted to the chosen
                            // colour.
                            grid[e.Row, e.Col] = m_presenter.SetPropertyValue(p, colorDialog1.Color.ToArgb().ToString());
                            CellRange cr = grid.GetCellRange(e.Row, e.Col);
                            cr.StyleNew.BackColor = colorDialog1.Color;
                        }
                    }
                }
                else if (p.PropertyEditor == PropertyEditorType.HostEditor)
                {
                    // The custom editor is shown as is; this handler does not update the grid cell
                    // afterwards.
                    if (p.CustomEditor != null)
                        p.CustomEditor.Display();                    
                }
            }
        }

        public void DisplayValidationError(string errorMsg)
        {
            MessageBox.Show(errorMsg, "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void CollapseNode()
        {
            // grid.Row is -1 with no selection, so this test also guards against a negative row
            // index.
            if (grid.Row > 0)  // A node at row 0?? Huh!!!
            {
                Row r = grid.Rows[grid.Row];
                if (r.IsNode)
                {
                    r.Node.Collapsed = true;
                }
            }
        }

        private void ExpandNode()
        {
            if (grid.Row > 0) // A node at row 0?? Huh!!!
            {
                Row r = grid.Rows[grid.Row];
                if (r.IsNode)
                {
                    r.Node.Collapsed = false;
                }
            }
        }

        private void grid_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Home: // Collapse the node to show the root only
                case Keys.Left:
                    CollapseNode();
                    // Marking the key handled keeps the grid from also moving the cursor left or
                    // right.
                    e.Handled = true;
                    break;
                case Keys.End: // Expand the node to show the children
                case Keys.Right:
                    ExpandNode();
                    e.Handled = true;
                    break;
            }
        }

        //Specify the behaviour when the edit cell starts to edit.
		private void grid_StartEdit(object sender, RowColEventArgs e)
		{
			// Check if the cell contains a combo using the combo list. Can't rely on dropdown
			// because the combo can be created programatically
			string l = grid.Cols[3].ComboList;
			// "..." is the button-style list for colour and host-editor rows, which open a dialog
			// instead of cycling.
			if (!String.IsNullOrEmpty(l) && l != "...")
			{
				// If it is the second mouse click on the combo, show the combo
				if (grid.MouseCol != grid.Cols.Count-1)
				{
					// When the edit was not started by a click in the value column (a double-click
					// on the property name, for example), the value steps to the next list item
					// and the editor never opens.
					if (ComboNext(e.Row, e.Col))
					{
						e.Cancel = true;
					}
				}
            }
		}

		private bool ComboNext(int row, int col)
		{
			string l = grid.Cols[3].ComboList;
			if (!String.IsNullOrEmpty(l))
			{
				// The Boolean Combos get a blank in them, so make it go away
				if (l.EndsWith("|"))
				{
					// Enum lists built in grid_BeforeEdit end with "|", so "Low|High|" becomes
					// "Low|High" before splitting.
					l = StringUtilities.Left(l, l.Length -1);
				}
			    Property p = (grid.Rows[row].UserData as Property);


                string sValue = grid[row, col].ToString();
                string[] items = l.Split('|');

                int count = items.GetLength(0);
                // Moves to the item after the current value and wraps: with "Low|High", "Low"
                // becomes "High" and "High" becomes "Low". If the current value is not in the
                // list, nothing changes and false lets the normal editor open.
                for (int i = 0; i < items.GetLength(0); i++)
                {
                    if (items[i] == sValue)
                    {
                        if (i != count -1)
                        {
                            grid[row, col] = items[i + 1];
                        }
                        else
                        {
                            grid[row, col] = items[0];
                        }
                        // The presenter's return value is not written back to the cell here,
                        // unlike grid_AfterEdit.
                        m_presenter.SetPropertyValue(p, grid[row, col].ToString());
                        return true;
                    }
                }
            }
            return false;
		}

		// Double click will expand/contract the tree
		private void grid_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			int row = grid.MouseRow;
			// MouseRow is -1 outside the rows and 0 on the header, so only data and node rows
			// respond.
			if (row > 0)
			{
				Row r = grid.Rows[row];
				if (r.IsNode)
				{
					r.Node.Collapsed = !r.Node.Collapsed;
				}
				else
				{
					// Starts editing the value column; grid_StartEdit then sees MouseCol as the
					// clicked column, so a double-click on the property name cycles a combo value.
					if (grid.AllowEditing)
						grid.StartEditing(row, grid.Cols.Count-1);
				}
			}
		}

		private void grid_BeforeRowColChange(object sender, RangeEventArgs e)
		{
			// Stop Rows being selected
			if (e.NewRange.c1 != grid.Cols.Count -1)
			{
				// With four columns the target is column 3: clicking the property name on row 5
				// selects cell (5, 3).
				e.Cancel = true;
				grid.Select(e.NewRange.r1, grid.Cols.Count - 1);
			}
		}

		private void grid_BeforeResizeColumn(object sender, RowColEventArgs e)
		{
			if (e.Col == 0)
			{
				// Column 0 holds the tree symbols and stays at the 20-pixel width set in
				// SizeColumns.
				e.Cancel = true;
			}
		}
        
        public bool  AllowEdit
        {
	        get 
	        {
                return grid.AllowEditing;
	        }
	        set 
	        {
                grid.AllowEditing = value;
                // grid_BeforeEdit, which loads each row's combo list, is subscribed only while
                // editing is allowed.
                if (value)
                {
                    grid.BeforeEdit += new RowColEventHandler(grid_BeforeEdit);
                }
                else
                {
                    grid.BeforeEdit -= new RowColEventHandler(grid_BeforeEdit);
                    grid.AllowEditing = false;                   
                }
	        }
        }

        public void AttachPresenter(ConfigurationPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");

            m_presenter = presenter;
        }

		private void grid_AfterEdit(object sender, RowColEventArgs e)
		{
			if (e.Row >0)
			{
				Row r = grid.Rows[e.Row];
				if (r.IsNode || e.Col != grid.Cols.Count -1)
				{
					// Node rows and non-value columns are never committed.
					e.Cancel = true;
				}
				else
				{
				    Property p = (grid.Rows[e.Row].UserData as Property);
                    // Changing either of these two keys needs confirmation; on No the property's
                    // current Value goes back through the presenter and into the cell, discarding
                    // the typed text.
                    if (p.ConfigKey == SiteSettingConfigSwitches.InterfaceApplicationId || 
                        p.ConfigKey == SiteSettingConfigSwitches.GarlaZaIntegration)
                    {
                        if (MessageBox.Show("Editing this property will require a new Group Registration. Are you sure you wish to proceed?", "Please confirm...", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            e.Cancel = true;
                            string cancel = m_presenter.SetPropertyValue(p, p.Value);
                            grid[e.Row, e.Col] = cancel;
                            return;
                        }
                    }
					// The presenter may normalise the text, so the cell is overwritten with the
					// value it returns.
					string newValue = m_presenter.SetPropertyValue(p, grid[e.Row, e.Col].ToString());
					grid[e.Row, e.Col] = newValue;
				}
			}
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
		{
			if (e.Row >0)
			{
				Row r = grid.Rows[e.Row];
				if (r.IsNode || e.Col != grid.Cols.Count -1)
				{
					e.Cancel = true;
				}
				else
				{
		            Property p = (grid.Rows[e.Row].UserData as Property);
					// The combo list is set per column, not per cell, so it has to be reset for
					// the row before each edit.
					switch (p.PropertyEditor)
                    {
						case PropertyEditorType.Bool:
					        grid.Cols[3].ComboList = "True|False";break;
                        case PropertyEditorType.Color:
                        case PropertyEditorType.HostEditor:
					        // "..." shows a cell button, which raises grid_CellButtonClick.
					        grid.Cols[3].ComboList = "...";break;
						case PropertyEditorType.Enum:
                        case PropertyEditorType.EnumLookup:
                            StringBuilder sb = new StringBuilder();
					        foreach (KeyValuePair<string, string> kvp in p.LookupTable)
					        {
                                sb.Append(kvp.Value).Append("|");
					        }
				            string lisp = sb.ToString();
					        // Joins the lookup values with a trailing pipe, e.g. values Low and
					        // High give "Low|High|"; the full length is kept, so the pipe remains
					        // until ComboNext strips it.
					        grid.Cols[3].ComboList = StringUtilities.Left(lisp,lisp.Length);break;
						default:
					        // An empty list leaves a plain text editor, which grid_SetupEditor may
					        // set to mask input.
					        grid.Cols[3].ComboList = string.Empty;break;
					}
				}
			}
		}

        private void grid_Resize(object sender, EventArgs e)
		{}


		public void Clear()
		{
			grid.Redraw = false;
			try
			{
				// Column count and widths are kept; only the rows are dropped and the header row
				// is added again.
				grid.Rows.Count = 0;
				grid.Clear(ClearFlags.Content);
                grid.Cols.Fixed = 1;
				// The leading tab leaves column 0, the tree column, blank in the header.
				grid.AddItem(string.Empty + "\tCategory\tProperty\tValue");
				// Set after AddItem so that the header row just added becomes the fixed row.
				grid.Rows.Fixed = 1;
            }
			finally
			{
				grid.Redraw = true;
			}
        }

        private void Setup()
        {
            grid.Rows.Count = 0;
            // Resetting to zero first drops any existing columns and their settings before the
            // four are created.
            grid.Cols.Count = 0;
            grid.Cols.Count = 4;
            grid.AddItem(string.Empty + "\tCategory\tProperty\tValue");
            grid.Rows.Fixed = 1;
            grid.Cols.Fixed = 1;
            grid.Cols[3].TextAlign = TextAlignEnum.LeftTop;
            SizeColumns();
        }

        private void SizeColumns()
        {
            grid.Cols[0].Width = 20;
            grid.Cols[1].Width = 0;
            // Fractions of the grid width at call time: for 792 pixels, column 2 gets 475 and
            // column 3 gets 238. Column 1, the group name, gets width 0 and stays hidden.
            grid.Cols[2].Width = Convert.ToInt32((grid.Width * 0.6));
            grid.Cols[3].Width = Convert.ToInt32((grid.Width * 0.3));
        }


        public void AddPropertyGroup(PropertyGroup group)
        {
            // Rows are appended in the order the groups arrive; Group or AlphaSort must run
            // afterwards to order them.
            foreach (Property p in group.Properties)
            {
                // Every row is added with the group name in column 1, which Group later sorts and
                // subtotals on. A null p.Value is written as an empty cell.
                Row r = grid.AddItem(string.Format("\t{0}\t{1}\t{2}", group.Name, p.Description, p.Value));

                //Bind the data to exisiting ROW.. No need to iterate through list
                r.UserData = p;

                // Colour rows show their stored colour as the cell background as soon as they are
                // added.
                if (p.PropertyEditor == PropertyEditorType.Color)
                {
                    if (!string.IsNullOrEmpty(p.Value))
                    {
                        //Set(row, N-1, MouseColumn) - where MouseColumn corresponds to the Editor/ButtonBased Column (possibly the last column)
                        CellRange cr = grid.GetCellRange(grid.Rows.Count - 1, 3);
                        // Uses the same ARGB integer format that grid_CellButtonClick stores.
                        cr.StyleNew.BackColor = Color.FromArgb(Convert.ToInt32(p.Value));
                    }
                }
			}
        }

        public void AlphaSort()
        {
            grid.Redraw = false;
            try
            {
                // Removes any group header rows left by Group, so that only property rows are
                // sorted.
                grid.Subtotal(AggregateEnum.Clear);
                // Column 2 is the property description, so rows are ordered by name and group
                // membership is ignored.
                grid.Sort(SortFlags.Ascending, 2); // Sort the Rows only
                grid.Cols[0].Visible = false; // Hide the group col
                grid.TopRow = 1; // scroll back to the top
                // Places the cursor on the value cell of the first data row.
                grid.Select(1, grid.Cols.Count - 1);
            }
            finally
            {
                grid.Redraw = true;
            }
        }

        public void Group()
        {
            grid.Redraw = false;
            try
            {
                grid.Subtotal(AggregateEnum.Clear);
                grid.Select(1, 1, 1, 2); // Highlight the group (and property) Columns
                grid.Sort(SortFlags.Ascending, 1);// Sort Columns 1 & 2 only leaving the first row
                // Adds a node row at level 0 each time the group name in column 1 changes, so each
                // group gets one header row, styled by Subtotal0.
                grid.Subtotal(AggregateEnum.None, 0, 1, 0);
                grid.Cols[0].Visible = true; // Show the group col
                grid.TopRow = 1; // and scroll back to the top
                // Row 1 is now the first group's header, so row 2 is its first property.
                grid.Select(2, grid.Cols.Count - 1);
            }
            finally
            {
                grid.Redraw = true;
            }
        }
        #endregion

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons change state on a toggle and the handlers don't test Checked, so
            // each toggle raises both events and calls both presenter methods.
            m_presenter.Group();
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            m_presenter.SortAlphabetically();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // btnOk has no designer DialogResult, so the dialog stays open when Save returns
            // false.
            if (m_presenter.Save())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer sets DialogResult.Cancel on this button and makes it the CancelButton,
            // so Esc also runs this handler and then the form closes.
            m_presenter.Cancel();
        }


        private void ConfigurationView_FormClosing(object sender, FormClosingEventArgs e)
        {
            // These values are read back by the constructor the next time the view is created.
            formSettings.SetProperty("Height", Height);
            formSettings.SetProperty("Width", Width);
            formSettings.SetProperty("WindowState", (int)this.WindowState);
        }

        private void toolClose_Click(object sender, EventArgs e)
        {
            // Closes the dialog with an OK result, and no presenter method is called here.
            this.DialogResult = DialogResult.OK;
        }
    }
}
